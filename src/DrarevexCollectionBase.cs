/*
 * A serializable List<T> with no added members, used as a collection base.
 */
using System;
using System.Collections.Generic;


namespace Drarevex
{   
    [Serializable()]
    public class DrarevexCollectionBase<T> : List<T>    
    {
    }  
}
