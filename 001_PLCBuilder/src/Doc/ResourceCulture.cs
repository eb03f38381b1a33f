/*
 * A singleton created eagerly and reachable only through Instance. Its SetCurrentCulture has
 * Language.ResourceUpdate refresh the text of all forms.
 */
namespace PLCBuilder.Doc
{
    public class ResourceCulture
    {
        private static ResourceCulture rc = new ResourceCulture();

        public static ResourceCulture Instance
        {
            get { return rc; }
        }

        private ResourceCulture()
        {
        }

        public void SetCurrentCulture(string name)
        {
            new Language.ResourceUpdate().UpdateAllFormsText();
        }
    }
}
