// The namespace InterProcess.Exceptions is imported by generated code that uses none of its types; this
// declaration makes it exist.
namespace InterProcess.Exceptions
{
}
