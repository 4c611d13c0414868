/*
 * Turns two product bytes into a two-character code. A byte listed in its switch keeps its
 * character; any other byte becomes '?'. Example: 'X' and '5' give "X5"; 'A' and '5' give "?5".
 */
namespace Lantronix {
  public class Products {
    /// <summary>
    /// Two zero bytes give "??".
    /// </summary>
    public Products ()
      : this ((byte) 0, (byte) 0) {
    }

    public string Value = string.Empty;

    public Products (byte _Value1, byte _Value2) {
      switch (_Value1) {
        case (byte) '1':
          this.Value += "1";
          break;
        case (byte) 'E':
          this.Value += "E";
          break;
        case (byte) 'X':
          this.Value += "X";
          break;
        default:
          this.Value += "?";
          break;
      }
      switch (_Value2) {
        case (byte) '5':
          this.Value += "5";
          break;
        case (byte) 'Z':
          this.Value += "Z";
          break;
        default:
          this.Value += "?";
          break;
      }
    }

    public override string ToString () {
      return this.Value;
    }
  }
}
