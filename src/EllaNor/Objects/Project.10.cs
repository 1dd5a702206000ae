namespace EllaNor.Objects
{
    public partial class Project
    {
    }
}
