/*
 * Pairs a filter with the name it is registered under. Both are set once in the constructor and
 * are read-only after that, which FilterManager relies on when it looks entries up by name.
 */
namespace BrameLinViewer.Core
{
    class FilterWrapper
    {
        private readonly string name;

        private readonly BrameLinFilter filter;

        public FilterWrapper(string name, BrameLinFilter filter)
        {
            this.name = name;
            this.filter = filter;
        }

        public string Name
        {
            get
            {
                return name;
            }
        }

        public BrameLinFilter Filter
        {
            get
            {
                return filter;
            }
        }
    }
}
