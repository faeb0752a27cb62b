/*
 * Abstract view-model for every entry in the site tree. Each property keeps a backing field, and
 * most setters raise PropertyChanged through OnPropertyChanged only when the value changes, so
 * bindings refresh without redundant updates. Nodes form the tree through Children and Parent.
 * These two are set independently, so adding a child does not set its Parent. Helper methods
 * collapse a node, hide its loading placeholder and collect descendants by type.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Media;
using Vigil.Localization;
using BriraZo.NET.Annotations;

namespace BriraZo.NET
{
    public abstract class Node : INotifyPropertyChanged
    {
        #region Fields

        /// <summary>
        /// Starts as an empty collection so Children is never null on a fresh node; subclasses and
        /// templates often replace it wholesale.
        /// </summary>
        private ObservableCollection<Node> _children = new ObservableCollection<Node>();
        private bool _checkable;
        private string _data = "";
        /// <summary>
        /// Header starts empty rather than null; the IsVisible getter calls Equals on it, so it
        /// needs a non-null value whenever that getter runs.
        /// </summary>
        private string _header = "";
        /// <summary>
        /// Icon starts null; subclasses set it in their constructors where they need one.
        /// </summary>
        private string _icon;
        /// <summary>
        /// Nodes are visible by default; Group and QuickExport switch this off in their
        /// constructors.
        /// </summary>
        private bool _isVisible = true;
        private bool notEncryptedStatusVisible;
        private bool _statusIcon0Visible;
        private bool _statusIcon1Visible;
        private bool _statusIcon2Visible;
        private string _statusIcon0;
        private string _statusIcon1;
        private string _statusIcon2;
        private string _statusIcon0TipText;
        private string _statusIcon1TipText;
        private string _statusIcon2TipText;
        /// <summary>
        /// The TextForegroundColor setter compares brushes with Equals, which for a SolidColorBrush
        /// is reference equality. A different brush instance with the same color therefore still
        /// counts as a change.
        /// </summary>
        private SolidColorBrush _textForegroundColor = Brushes.Black;
        private bool _isChecked;
        private bool _isExpanded;
        private bool _isSelected;
        private bool _showNode = true;
        private string _toolTipText;
        private FontWeight _fontWeight;

        #endregion Fields

        #region Events

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion Events

        #region Properties

        public bool Checkable
        {
            get { return _checkable; }
            set
            {
                if (value == _checkable)
                {
                    return;
                }

                _checkable = value;
                OnPropertyChanged("Checkable");
            }
        }

        /// <summary>
        /// Plain auto-property without change notification; Dvr and Item set it true in their
        /// constructors.
        /// </summary>
        public bool DoubleClickable { get; set; }

        public ObservableCollection<Node> Children
        {
            get { return _children; }
            set
            {
                // Static object.Equals is reference equality for the collection. Assigning the
                // same instance is ignored, while a new collection, even one holding the same
                // items, raises Children.
                if (Equals(value, _children))
                {
                    return;
                }

                _children = value;
                OnPropertyChanged("Children");
            }
        }

        public string Data
        {
            get { return _data; }
            set
            {
                // No PropertyChanged is raised here, so bindings do not see later changes to Data.
                _data = value;
            }
        }

        public SolidColorBrush TextForegroundColor
        {
            get { return _textForegroundColor; }
            set
            {
                if (value.Equals(_textForegroundColor))
                {
                    return;
                }

                _textForegroundColor = value;
                OnPropertyChanged("TextForegroundColor");
            }
        }

        public string Header
        {
            get { return _header; }
            set
            {
                if (value == _header)
                {
                    return;
                }

                _header = value;
                OnPropertyChanged("Header");
            }
        }

        public string Icon
        {
            get { return _icon; }
            set
            {
                if (value == _icon)
                {
                    return;
                }

                _icon = value;
                OnPropertyChanged("Icon");
            }
        }

        /// <summary>
        /// The three status slots, numbered 0 to 2, work alike: each has a visibility flag, an icon
        /// name and a tooltip text.
        /// </summary>
        public bool StatusIcon0Visible
        {
            get { return _statusIcon0Visible; }
            set
            {
                if (value != _statusIcon0Visible)
                {
                    _statusIcon0Visible = value;
                    OnPropertyChanged(nameof(StatusIcon0Visible));
                }
            }
        }

        public bool StatusIcon1Visible
        {
            get { return _statusIcon1Visible; }
            set
            {
                if (value != _statusIcon1Visible)
                {
                    _statusIcon1Visible = value;
                    OnPropertyChanged(nameof(StatusIcon1Visible));
                }
            }
        }

        public bool StatusIcon2Visible
        {
            get { return _statusIcon2Visible; }
            set
            {
                if (value != _statusIcon2Visible)
                {
                    _statusIcon2Visible = value;
                    OnPropertyChanged(nameof(StatusIcon2Visible));
                }
            }
        }

        public string NotEncryptedStatusIcon
        {
            // Fixed icon name for the unencrypted-connection badge; only its visibility can be
            // changed.
            get { return "insecure"; }
        }

        public string NotEncryptedStatusTipText
        {
            // The text is looked up on every read, so it follows the current language without any
            // notification.
            get { return Languages.GetLanString("IDS_CONNECTION_NOT_ENCRYPTED"); }
        }

        public bool NotEncryptedStatusVisible
        {
            get { return this.notEncryptedStatusVisible; }
            set
            {
                if (this.notEncryptedStatusVisible != value)
                {
                    this.notEncryptedStatusVisible = value;
                    OnPropertyChanged(nameof(NotEncryptedStatusVisible));
                }
            }
        }

        public string StatusIcon0
        {
            get { return _statusIcon0; }
            set
            {
                if (value != _statusIcon0)
                {
                    _statusIcon0 = value;
                    OnPropertyChanged(nameof(StatusIcon0));
                }
            }
        }

        public string StatusIcon1
        {
            get { return _statusIcon1; }
            set
            {
                if (value != _statusIcon1)
                {
                    _statusIcon1 = value;
                    OnPropertyChanged(nameof(StatusIcon1));
                }
            }
        }

        public string StatusIcon2
        {
            get { return _statusIcon2; }
            set
            {
                if (value != _statusIcon2)
                {
                    _statusIcon2 = value;
                    OnPropertyChanged(nameof(StatusIcon2));
                }
            }
        }

        public string StatusIcon0TipText
        {
            get { return _statusIcon0TipText; }
            set
            {
                // Unlike most other setters, the tip text setters raise PropertyChanged even when
                // the value is unchanged.
                _statusIcon0TipText = value;
                OnPropertyChanged(nameof(StatusIcon0TipText));
            }
        }

        public string StatusIcon1TipText
        {
            get { return _statusIcon1TipText; }
            set
            {
                _statusIcon1TipText = value;
                OnPropertyChanged(nameof(StatusIcon1TipText));
            }
        }

        public string StatusIcon2TipText
        {
            get { return _statusIcon2TipText; }
            set
            {
                _statusIcon2TipText = value;
                OnPropertyChanged(nameof(StatusIcon2TipText));
            }
        }

        public FontWeight FontWeight
        {
            get { return _fontWeight; }
            set
            {
                if (value == _fontWeight)
                {
                    return;
                }

                _fontWeight = value;
                OnPropertyChanged("FontWeight");
            }
        }

        public bool IsChecked
        {
            get { return _isChecked; }
            set
            {
                if (value == _isChecked)
                {
                    return;
                }

                _isChecked = value;
                OnPropertyChanged("IsChecked");
            }
        }

        public bool IsExpanded
        {
            get { return _isExpanded; }
            set
            {
                if (value.Equals(_isExpanded))
                {
                    return;
                }

                _isExpanded = value;
                OnPropertyChanged("IsExpanded");
            }
        }

        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                if (value == _isSelected)
                {
                    return;
                }

                _isSelected = value;
                OnPropertyChanged("IsSelected");
            }
        }

        public bool IsVisible
        {
            get
            {
                // For a node whose caption equals the localized review stations text, which
                // ReviewStationSection gets from NodeHeaders.ReviewStations, visibility is derived
                // from having at least one child and overwrites any value set earlier. The value
                // is stored without raising PropertyChanged, so bindings only see it when they
                // read the property again. Example: such a section with zero children reads false,
                // and after a child is added it reads true on the next read.
                if (Header.Equals(Languages.GetLanString("IDS_REVIEW_STATIONS")))
                {
                    _isVisible = Children.Count > 0;
                }

                return _isVisible;
            }
            set
            {
                if (value.Equals(_isVisible))
                {
                    return;
                }

                _isVisible = value;
                OnPropertyChanged("IsVisible");
            }
        }

        /// <summary>
        /// Not kept in step with Children; constructors and templates set it explicitly, as Section
        /// and the DisplayAll entry do.
        /// </summary>
        public Node Parent { get; set; }

        /// <summary>
        /// A second visibility flag, kept apart from IsVisible; neither setter touches the other.
        /// </summary>
        public bool ShowNode
        {
            get { return _showNode; }
            set
            {
                if (value == _showNode)
                {
                    return;
                }

                _showNode = value;
                OnPropertyChanged("ShowNode");
            }
        }

        public string ToolTipText
        {
            get { return _toolTipText; }
            set
            {
                if (Equals(value, _toolTipText))
                {
                    return;
                }

                _toolTipText = value;
                OnPropertyChanged("ToolTipText");
            }
        }

        #endregion Properties

        #region Internal

        public void Collapse()
        {
            // Only this node collapses; its descendants keep their own IsExpanded values.
            IsExpanded = false;
        }

        public void HideLoading()
        {
            // Looks only at direct children and takes the first Loading found. The node stays in
            // the collection and only its IsVisible changes; nothing happens when there is none.
            Node loading = Children.FirstOrDefault(n => n is Loading);
            if (loading != null)
            {
                loading.IsVisible = false;
            }
        }

        /// <summary>
        /// Returns the direct children of type T, then, for each child that is not T, what the same
        /// call returns on that child; children that are T are not searched further. Example: on a
        /// ServerGroup with T as Dvr, the two sections are not Dvr, so their Dvr children are
        /// returned, but nothing below those Dvr nodes. Direct matches come before nested ones,
        /// each in Children order.
        /// </summary>
        public IEnumerable<Node> GetChildNodesByType<T>(bool recursive)
        {
            var nodes = new List<Node>();
            nodes.AddRange(Children.Where(s => s is T));
            foreach (var childNode in Children.Where(n => !(n is T)))
            {
                nodes.AddRange(childNode.GetChildNodesByType<T>(recursive));
            }
            return nodes;
        }

        #endregion Internal

        #region Private

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The handler is copied to a local first, so a subscriber removed between the null
            // check and the call cannot leave the call with a null delegate.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion Private
    }
}
