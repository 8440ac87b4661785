namespace NCXNet
{
    /// <summary>
    /// One element of a bar, added and removed through NCXNetBar.addBarElem and removeBarElem.
    /// </summary>
    public class BarElement
    {
    }
}
