/*
 * Declares an exception type that adds no members to System.Exception.
 */
namespace AppCore.Compiler {
	public class ExceptionValueDouble : System.Exception {
	}
}
