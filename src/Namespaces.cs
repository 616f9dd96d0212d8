// Project namespaces that the game's files name in using directives; nothing in them is used.
namespace Base.Global { }
namespace GameMessage { }
namespace CustomPacket { }
namespace Debugger { }
