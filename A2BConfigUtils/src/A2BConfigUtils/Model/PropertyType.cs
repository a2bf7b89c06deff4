/*
 * The kinds of value a property can hold: integer, list or text.
 */
using System.Collections.Generic;

namespace A2BConfigUtils.Model
{
    public enum PropertyType 
    { 
        /// <summary>
        /// As the first member, Integer is the default value.
        /// </summary>
        Integer, 
        List, 
        Text
    }        
}
