// Stand-in for the script language's runtime namespace (Boo.Lang), which LargadaManager names.
namespace Boo.Lang { public static class Builtins { } }
