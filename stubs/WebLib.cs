// Stand-in for the outside web libraries (DM2DNXWebLib, DM2WebLib).
namespace DM2DNXWebLib
{
    public delegate Stream ProcessHandlerStream<T>(T req);
}

namespace DM2WebLib
{
    public class CVRegistryWrapper
    {
        public static bool IsAuthenticationEnabled() => Environment.GetEnvironmentVariable("AUTHENTICATION_ENABLED") == "true";
    }
}
