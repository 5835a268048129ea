/*
 * An empty plain class that declares no fields or methods.
 */
using Il2CppDummyDll;

[Token(Token = "0x2000078")]
public class GatewayList
{
}
