/*
 * Holds one checklist line, an ID and a title; ToString returns the title, which is the text
 * CheckList prints for each line.
 */
namespace Common.Resources.Objects
{
    using global::Common.Resources.Managers;
	using global::Common.Resources.Common;

    class CheckListLine
    {
        private string ID;
        private string titre;
        private bool isActive;

        public CheckListLine(string ID, string titre)
        {
            this.ID = ID ;
            this.titre = titre;
        }

        public override string ToString()
        {
            return titre;
        }
    }
}
