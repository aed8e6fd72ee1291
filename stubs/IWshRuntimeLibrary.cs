// Stand-in for IWshRuntimeLibrary, the Windows Script Host COM library: frm_rank.cs imports the namespace and calls nothing in it.
namespace IWshRuntimeLibrary
{
}
