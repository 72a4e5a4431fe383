using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using RalnoVan.Infrastructure.Interfaces;

namespace Filters.Views
{
    /// <summary>
    /// Interaction logic for FilterTextBox.xaml
    /// </summary>
    public partial class FilterTextBox : ICommandSource
    {
        /// <summary>
        /// These static fields are never registered in the shown code, so they stay null.
        /// </summary>
        public static readonly DependencyProperty CommandProperty;
        public static readonly DependencyProperty CommandParameterProperty;
        public static readonly DependencyProperty CommandTargetProperty;

        public FilterTextBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The command to fire when notified.
        /// </summary>
        public ICommand Command { get;  set; }
        /// <summary>
        /// The parameter to pass to the Command.
        /// </summary>
        public object CommandParameter { get; set; }

        /// <summary>
        /// The element on which to raise the command.
        /// </summary>
        public IInputElement CommandTarget { get; set; }
        /// <summary>
        /// Unlike the fields around it this one is not readonly, so it can be reassigned.
        /// </summary>
        public static DependencyProperty LabelTextProperty;
        public static readonly DependencyProperty FirstOptionTextProperty;
        public static readonly DependencyProperty SecondOptionTextProperty;
        public static readonly DependencyProperty ShowBoxOnlyProperty;
        public static readonly DependencyProperty DropDownListProperty;
        public static readonly DependencyProperty ValidatorProperty;

        /// <summary>
        /// What to call the text box.
        /// </summary>
        public string LabelText { get; set; }

        /// <summary>
        /// One option for the text box.
        /// </summary>
        public string FirstOptionText { get; set; }

        /// <summary>
        /// The second option for the text box.
        /// </summary>
        public string SecondOptionText { get; set; }

        /// <summary>
        /// Whether or not show the drop down list.
        /// </summary>
        public bool ShowBoxOnly { get; set; }

        /// <summary>
        /// A list of strings to be in the drop down list.
        /// </summary>
        public IEnumerable<string> DropDownList { get; set; }

        /// <summary>
        /// The validator used to check the entered string.
        /// </summary>
        public IValidator Validator { get; set; }

        /// <summary>
        /// Static, so any handler attached here is shared across every FilterTextBox instance.
        /// </summary>
        static EventHandler itsEventCommandChanged;

    }
}
