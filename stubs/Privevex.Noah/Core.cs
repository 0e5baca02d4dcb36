// Stand-in for the host's core library Privevex.Noah.Core: the kinds of object id a record has.
namespace Privevex.Noah.Core
{
	public enum NoahObjectIDType { None, Image, NonspecificImage }
}
