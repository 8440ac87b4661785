namespace NCXNet
{
    /// <summary>
    /// A cut of a bar; NCXNetBar.getSegmentCount counts the elements whose type is exactly Cut.
    /// </summary>
    public class Cut : BarElement
    {
    }
}
