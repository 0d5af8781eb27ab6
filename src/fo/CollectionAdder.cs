using System.Collections.ObjectModel;

namespace fo
{
/// <summary>
/// Defers adding an item until Perform runs. Each call adds the item again.
/// </summary>
internal class CollectionAdder<Coll, Item> where Coll: Collection<Item>{
    private Coll _collection;
    private Item _i;

    public CollectionAdder(Coll col, Item i){
        _collection = col;
        _i = i;
    }

    public void Perform(){
        _collection.Add(_i);
    }
}
}
