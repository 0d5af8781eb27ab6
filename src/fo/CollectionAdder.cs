/*
 * Holds a collection and an item so that a later Perform call adds the item. Each call adds it
 * again, so two calls add it twice.
 */
using System.Collections.ObjectModel;

namespace fo
{
internal class CollectionAdder<Coll, Item> where Coll: Collection<Item>{
    private Coll _collection;
    private Item _item;

    public CollectionAdder(Coll collection, Item item){
        _collection = collection;
        _item = item;
    }

    public void Perform(){
        _collection.Add(_item);
    }
}
}
