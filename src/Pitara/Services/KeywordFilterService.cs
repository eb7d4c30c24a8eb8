using Sdl.MultiSelectComboBox.API;
using System;

namespace Pitara.Services
{
    /// <summary>
    /// Filter implementation for <see cref="MultiSelectComboBox"/> keyword lists.
    /// It filters keywords based on search text in the textbox.
    /// </summary>
    class KeywordFilterService : IFilterService
    {
        /// <summary>
        /// Current search/filter text entered by user
        /// </summary>
        private string searchText;
        
        /// <summary>
        /// Initializes a new instance of <see cref="KeywordFilterService"/>
        /// </summary>
        public KeywordFilterService()
        {
            // The predicate reads searchText at call time, so later SetFilter calls take effect
            // without replacing Filter.
            Filter = this.GetFilter;
        }
        
        /// <summary>
        /// Filter predicate that determines if an item should be shown
        /// based on the current search text
        /// </summary>
        private bool GetFilter(object obj)
        {
            // A null search shows every item, including null ones.
            if (this.searchText == null)
            {
                return true;
            }

            // Null items are hidden whenever any search text is set, since they have no text to
            // match.
            if (obj == null)
            {
                return false;
            }
            
            // Show item if it contains the search text (case-insensitive)
            return obj.ToString().ToLower().Contains(this.searchText.ToLower());
        }

        /// <summary>
        /// Gets or sets the filter predicate
        /// </summary>
        public Predicate<object> Filter { get; set; }

        /// <summary>
        /// <see cref="IFilterService.SetFilter(string)"/> 
        /// </summary>
        /// <param name="criteria">New filter text</param>
        public void SetFilter(string criteria)
        {
            // Null clears the filter; an empty string also matches everything, because
            // Contains("") is always true.
            this.searchText = criteria;
        }
    }
}
