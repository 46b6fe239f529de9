/*
 * Overrides the default CollectionViewType metadata so this source builds a plain CollectionView
 * unless a type is set explicitly.
 */
using System.Windows.Data;
using System.Windows;

namespace Dalsavik.Presentation.Tools
{
	public class ActiveCollectionViewSource : CollectionViewSource
	{
		static ActiveCollectionViewSource()
		{
			CollectionViewSource.CollectionViewTypeProperty.OverrideMetadata(typeof(ActiveCollectionViewSource),new UIPropertyMetadata(typeof(System.Windows.Data.CollectionView)));
		}
	}
}
