// Namespaces that files name in their using lines; what they held of use here is in the global namespace.
namespace netDEFINE { }
namespace packetLobby { }
namespace MClient { }
namespace io.vec.util { }
namespace io.vec.ui { }
namespace io.vec.Game { }
