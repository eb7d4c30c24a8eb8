// Stand-in for the filter service interface of the MultiSelectComboBox control library, which no
// package registry here serves. It holds only the members that KeywordFilterService implements.
using System;

namespace Sdl.MultiSelectComboBox.API
{
    /// <summary>
    /// Decides which items of a list are shown for the text typed so far.
    /// </summary>
    public interface IFilterService
    {
        /// <summary>
        /// Gets or sets the predicate that keeps an item when it returns true.
        /// </summary>
        Predicate<object> Filter { get; set; }

        /// <summary>
        /// Sets the text that the filter matches items against.
        /// </summary>
        void SetFilter(string criteria);
    }
}
