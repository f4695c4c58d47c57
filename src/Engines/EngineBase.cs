namespace PRINENO.CertificateExchange.V10.Engines
{
    /// <summary>
    /// An engine lists its products through a public static parameterless GetSupportedProducts.
    /// </summary>
    public abstract class EngineBase
    {
    }
}
