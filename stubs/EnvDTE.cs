// Stand-in for the IDE's automation objects of namespace EnvDTE: the members the generator calls, as
// plain classes that the host fills in.
namespace EnvDTE
{
    public class ProjectItem
    {
        public Project ContainingProject { get; set; }
    }

    public class Project
    {
        // The language-specific project object, a VSLangProj.VSProject for C# and VB.
        public object Object { get; set; }
    }
}
