namespace RUF.Builder
{
    public partial class RefUnitBuilder : IRefUnitBuilder
    {
    }
}
