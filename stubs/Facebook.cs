// Stand-in for the Facebook SDK, a sign-in service that is not rebuilt here. BoxHit names its two
// namespaces and uses nothing in them, so they are declared and left empty.
namespace Facebook { }
namespace Facebook.MiniJSON { }
