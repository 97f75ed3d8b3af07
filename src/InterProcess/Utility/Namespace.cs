// The namespace InterProcess.Utility is imported by generated code that uses none of its types; this
// declaration makes it exist.
namespace InterProcess.Utility
{
}
