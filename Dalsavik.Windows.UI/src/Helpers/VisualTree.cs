using System.Windows;
using System.Windows.Media;

namespace Dalsavik.Windows.UI.Helpers
{
    public class VisualTree
    {
        /// <summary>
        /// Find the first element of the given type, starting with the element itself and going up the visual tree
        /// </summary>
        /// <typeparam name="T">UIElement</typeparam>
        /// <param name="element">Target element, from which search </param>
        /// <returns></returns>        
        public static T FindParent<T>(UIElement element) where T : UIElement
        {
            // The search includes the element itself. It stops at the first ancestor that is not a
            // UIElement.
            for (UIElement parent = element; parent != null; parent = VisualTreeHelper
                .GetParent(parent) as UIElement)
            {
                var t = parent as T;
                if (t != null)
                {
                    return t;
                }
            }

            return null;
        }

        /// <summary>
        /// Depth-first: each child's subtree is searched fully before the next sibling. The parent
        /// itself is never tested, and the result is null when parent is null or nothing matches.
        /// </summary>
        public static T FindChild<T>(DependencyObject parent)
                where T : DependencyObject
        {
            //Il n’existe pas d’enfant à cet élément.
            if (parent == null) return null;

            //Valeur de Retour
            T foundChild = null;

            //Récupère le nombre d’enfant de cet élément
            int childrenCount = VisualTreeHelper.GetChildrenCount(parent);

            //Pour chaque enfant d’élément 
            for (int i = 0; i < childrenCount; i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);

                var castedChild = child as T;
                //Si l’élément n’est pas du type cherché
                if (castedChild == null)
                {
                    //On recherche proffondément 
                    foundChild = FindChild<T>(child);

                    //si un élément du type cherché  à été trouvé
                    if (foundChild != null) break;
                }
                else
                {
                    foundChild = (T)child;
                    break;
                }
            }

            return foundChild;
        }    
    }
}
