namespace NCXNet
{
    /// <summary>
    /// One support slot of a bar, created by NCXNetBar.getSupportEntry on first use.
    /// </summary>
    public class CSupport
    {
    }
}
