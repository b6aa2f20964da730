/// <summary>
/// Marks the proxies written with Mono data.
/// </summary>
public interface IProxyMono
{
}
