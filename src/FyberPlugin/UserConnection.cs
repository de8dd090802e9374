/*
 * The user's connection type: wifi or three_g.
 */
namespace FyberPlugin
{
    public enum UserConnection
    {
        wifi,
        three_g
    }
}
