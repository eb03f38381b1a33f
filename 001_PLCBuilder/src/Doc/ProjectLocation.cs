/*
 * Mutable pair of a project name and a path. The parameterless constructor leaves both null until
 * they are set; the other constructor fills both at once.
 */
namespace PLCBuilder.Doc
{
    public class ProjectLocation
    {
        private string name;
        private string path;

        public ProjectLocation()
        { }

        public ProjectLocation(string name, string path)
        {
            this.name = name;
            this.path = path;
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Path
        {
            get { return path; }
            set { path = value; }
        }
    }
}
