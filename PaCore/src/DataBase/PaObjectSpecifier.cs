/*
 * Pairs a field type with begin and end values, both starting at zero, and prints them as
 * type(begin, end).
 */
using System;

namespace PaCore.DataBase
{
   public class PaObjectSpecifier
   {
       public PaFieldType type;
       public UInt64 begin, end;

       public PaObjectSpecifier()
       {
           begin = end = 0;
       }

       override public String ToString()
       {
           return String.Format("{0}({1}, {2})", type.ToString(), begin, end);
       }
   }
}
