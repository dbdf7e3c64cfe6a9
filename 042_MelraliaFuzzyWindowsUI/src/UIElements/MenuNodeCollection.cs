/*
 * A list of menu nodes that stores an owner node when constructed. Add and the virtual indexer
 * pass straight through to the base list.
 */
using System.Collections.Generic;

namespace Melralia.Fuzzy.Windows.UI.UIElements
{
  public class MenuNodeCollection : List<IMenuNode>
  {

    private IMenuNode owner;

    public MenuNodeCollection(IMenuNode owner)
    {
      this.owner = owner;
    }

    public void Add(IMenuNode node)
    {
      base.Add(node);
    }

    public new virtual IMenuNode this[int index]
    {
      get { return base[index]; }
      set
      {
        base[index] = value;
      }
    }
  }

}
