// Stand-in for the Boo.Lang namespace: ten scripts import it and use nothing from it, so it holds
// one empty type, only so that the namespace resolves.
namespace Boo.Lang
{
	internal static class StandIn
	{
	}
}
