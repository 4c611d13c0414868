/*
 * Wraps an XPortProConfigFlags value so that ToString shows the text XPortProConfigHelper gives
 * for it.
 */
namespace XPortPro.Driver {
  public class XPortProConfigCBItem {

    public XPortProConfigFlags Value { get; set; }

    public XPortProConfigCBItem(XPortProConfigFlags _Value) {
      this.Value = _Value;
    }

    public override string ToString() {
      return XPortProConfigHelper.XPortProConfigFlagAsText(this.Value);
    }
  }
}
