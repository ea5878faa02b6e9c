// TEMPORARY placeholder so BaseLib's method bodies can be compiled: the helper on the network files replaces
// it with the real class and deletes this file. Never lands on main.
namespace BaseLib.TelnoRio.Communication { public class SocketInitor { public SocketInitor(object a, string b, string c, string d, string e){} public virtual void onConnectStateChange(int code, string state){} public virtual void onMsgReady(byte[] rawMsg){} public virtual void onTimeSendHeartbeat(){} } }
