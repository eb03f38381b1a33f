/*
 * Keeps a Hashtable that pairs each open document object with the form that shows it, keyed by the
 * document reference. Callers add a pair once, look the form up by document, remove the pair when
 * the document closes, and list the stored forms. In AllOpenedForms a stored value that is not a
 * Form shows up as a null entry in the returned array.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PLCBuilder.Doc
{
    public class DocFormManager
    {

        private Hashtable _docForms;

        public Hashtable DocForms
        {
            get
            {
                return _docForms;
            }
        }
        public DocFormManager()
        {
            _docForms = new Hashtable();
        }

        public object GetProgramForm(object doc)
        {
            if (this._docForms.ContainsKey(doc) == true)
            {
                return this._docForms[doc];
            }
            return null;

        }

        public bool AddDocForm(object doc, object form)
        {
            // A document that is already present keeps its earlier form, and the new one is
            // dropped; the call returns true in both cases.
            if (this._docForms.ContainsKey(doc) == false)
            {
                this._docForms.Add(doc, form);
            }
            return true;
        }

        public bool CloseDocForm(object doc)
        {
            if (this._docForms.ContainsKey(doc) == true)
            {
                this._docForms.Remove(doc);
            }
            return false;
        }

        /// <summary>
        /// do not care
        /// </summary>
        public bool CloseDocNode()
        {
            return false;
        }

        /// <summary>
        /// do not care
        /// </summary>
        public bool SaveDocNode()
        {
            return false;
        }
        public Form[] AllOpenedForms()
        {
            List<Form> forms = new List<Form>();
            foreach (DictionaryEntry item in this._docForms)
            {
                forms.Add(item.Value as Form);
            }

            return forms.ToArray();
        }
    }
}
