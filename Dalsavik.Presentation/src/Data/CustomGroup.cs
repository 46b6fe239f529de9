/*
 * Represents a named, ordered group that a bound view can expand, collapse and show a count for.
 * Expansion comes from two flags, one forced internally and one set by the user, and IsExpanded
 * reports true when either is set. Every write to either flag raises the IsExpanded notification.
 * Groups sort by Order through IComparable.
 */
using System;
using GalaSoft.MvvmLight;
using Dalsavik.Presentation.Enums;
using Dalsavik.Presentation.ViewModel;
using GalaSoft.MvvmLight.Messaging;

namespace Dalsavik.Presentation.Data
{
	public class CustomGroup : ObservableObject, IComparable
	{
		public int Order { get; private set; }
		public string Name { get; private set; }
		public System.Uri Icon { get; internal set; }

		public override string ToString()
		{
			return Name;
		}

		bool m_IsExpandedForced = false;
		bool m_IsUserExpanded = false;

		/// <summary>
		/// Raises the IsExpanded notification even when the value is unchanged, so the view rereads
		/// the combined state.
		/// </summary>
		internal bool IsExpandedForced
		{
			get
			{
				return m_IsExpandedForced;
			}
			set
			{

				if (m_IsExpandedForced != value)
				{
					m_IsExpandedForced = value;
				}
				RaisePropertyChanged(IsExpandedPropertyName);
			}
		}

		public const string IsExpandedPropertyName = "IsExpanded";
		public bool IsExpanded
		{
			get
			{
				return m_IsExpandedForced || m_IsUserExpanded;
			}

			// The forced flag is cleared first so the user's choice decides the result. For
			// example, with forced true and user false, setting false gives false instead of
			// staying expanded.
			set
			{
				IsExpandedForced = false;
				IsUserExpanded = value;
			}
		}

		public bool IsUserExpanded
		{
			get
			{
				return m_IsUserExpanded;
			}

			set
			{
				if (m_IsUserExpanded != value)
				{
					m_IsUserExpanded = value;
				}

				m_IsUserExpanded = value;
				RaisePropertyChanged(IsExpandedPropertyName);
			}
		}

		public const string CountPropertyName = "Count";
		private int m_Count;
		public int Count
		{
			get
			{
				return m_Count;
			}

			internal set
			{
				if (m_Count == value)
				{
					return;
				}

				m_Count = value;
				RaisePropertyChanged(CountPropertyName);
			}
		}

		public const string LevelPropertyName = "Level";
		private VisualLevel m_Level;
		public VisualLevel Level
		{
			get
			{
				return m_Level;
			}

			internal set
			{
				if (m_Level == value)
				{
					return;
				}

				m_Level = value;
				RaisePropertyChanged(LevelPropertyName);
			}
		}

		public CustomGroup(int order, string name, VisualLevel level = VisualLevel.Normal)
		{
			Order = order;
			Name = name;
			Level = level;
		}

		/// <summary>
		/// Compares only Order, so two groups with equal Order sort as equal whatever their names.
		/// </summary>
		public int CompareTo(object obj)
		{
			var groupToCompare = obj as CustomGroup;
			return Order.CompareTo(groupToCompare.Order);
		}
	}
}
