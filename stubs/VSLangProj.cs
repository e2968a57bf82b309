// Stand-in for the IDE's C#/VB project objects of namespace VSLangProj: the members the generator calls,
// as plain classes that the host fills in.
namespace VSLangProj
{
    using System.Collections.Generic;

    public class VSProject
    {
        public References References { get; set; }
    }

    public class References : List<Reference>
    {
        // Project references are counted from 1.
        public Reference Item(int index)
        {
            return this[index - 1];
        }
    }

    public class Reference
    {
        public string Name { get; set; }
    }
}
