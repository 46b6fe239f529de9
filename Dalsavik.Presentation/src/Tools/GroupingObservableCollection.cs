/*
 * Observable collection that supplies its own view: WPF calls CreateView when it needs a default
 * view, and receives an ActiveGroupingCollectionView built over this collection.
 */
using System.Linq.Expressions;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Dalsavik.Tools;
using System.Windows;
using System.Windows.Threading;

namespace Dalsavik.Presentation.Tools
{
	public class GroupingObservableCollection<T> : ObservableCollection<T>, ICollectionViewFactory
	{
		public ICollectionView CreateView()
		{
			ActiveGroupingCollectionView view = new ActiveGroupingCollectionView(this);
			return view;
		}
	}
}
