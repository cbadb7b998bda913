/*
 * Holds four private string fields that start empty and joins them with '|' in declaration order
 * in ToString; the class exposes no properties for them.
 */
using System;

namespace CALTARIX.CAT._42_2018
{
    public class Registro_205
    {

        private string myREG= String.Empty;
        private string myCod_Item= String.Empty;
        private string myCod_Ant_Item= String.Empty;
        private string myDesc_Ant_Item= String.Empty;

        public Registro_205()
        {

        }

        public override string ToString()
        {
            return $"{myREG}|{myCod_Item}|{myCod_Ant_Item}|{myDesc_Ant_Item}";
        }

    }
}
