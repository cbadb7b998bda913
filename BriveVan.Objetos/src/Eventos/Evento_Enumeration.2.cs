/*
 * Base for enumeration-style classes whose instances are declared as public static fields on a
 * subclass. Each instance describes an event with an ID, event type, level, table and description.
 * GetAll collects those fields by reflection; equality uses the runtime type plus ID, and ordering
 * uses ID alone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace BriveVan.Objetos.Eventos
{
    public abstract class Evento_Enumeration : IComparable
    {
        public int ID { get; private set; }
        public clsCALTARIX_Evento.eTipo_Evento Tipo_Evento { get; private set; }
        public clsCALTARIX_Evento.eNivel Nivel { get; private set; }
        public string Descricao { get; private set; }
        public string Tabela { get; private set; }       

        protected Evento_Enumeration(int ID, clsCALTARIX_Evento.eTipo_Evento Tipo_Evento, clsCALTARIX_Evento.eNivel Nivel, string Tabela, string Descricao)
        {
            this.ID = ID;
            this.Tipo_Evento = Tipo_Evento;
            this.Nivel = Nivel;
            this.Tabela = Tabela;
            this.Descricao = Descricao;
        }

        public override string ToString() => Descricao;

        /// <summary>
        /// Reads only public static fields declared directly on T, not inherited ones. A field of
        /// another type makes Cast throw when the result is enumerated.
        /// </summary>
        public static IEnumerable<T> GetAll<T>() where T : Evento_Enumeration
        {
            var fields = typeof(T).GetFields(BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly);
            return fields.Select(f => f.GetValue(null)).Cast<T>();
        }
        public override Boolean Equals(Object obj)
        {
            if (!(obj is Evento_Enumeration otherValue))
                return false;

            // Two instances of different subclasses with the same ID are not equal.
            var typeMatches = this.GetType().Equals(obj.GetType());
            var valueMatches = this.ID.Equals(otherValue.ID);
            return typeMatches && valueMatches;
        }
        /// <summary>
        /// Expects another Evento_Enumeration. It compares IDs only, so instances of different
        /// subclasses still sort together.
        /// </summary>
        public Int32 CompareTo(Object other) => ID.CompareTo(((Evento_Enumeration)other).ID);
    }
}
