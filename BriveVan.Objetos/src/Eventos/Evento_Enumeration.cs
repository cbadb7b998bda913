/*
 * Base for enumeration-style classes of event definitions. Each subclass exposes its values as
 * public static fields, GetAll collects them by reflection, and instances compare and sort by ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace BriveVan.Objetos.Eventos
{
    public abstract class Evento_Enumeration : IComparable
    {
        public Int32 ID { get; private set; }
        public clsCALTARIX_Evento.eTipo_Evento Tipo_Evento { get; private set; }
        public clsCALTARIX_Evento.eNivel Nivel { get; private set; }
        public string Descricao { get; private set; }
        public string Tabela { get; private set; }

        protected Evento_Enumeration(Int32 ID, clsCALTARIX_Evento.eTipo_Evento Tipo_Evento, clsCALTARIX_Evento.eNivel Nivel, string Tabela, string Descricao)
        {
            this.ID = ID;
            this.Tipo_Evento = Tipo_Evento;
            this.Nivel = Nivel;
            this.Tabela = Tabela;
            this.Descricao = Descricao;
        }

        public override string ToString()
        {
            return Descricao;
        }

        public static IEnumerable<T> GetAll<T>() where T : Evento_Enumeration
        {
            // DeclaredOnly limits the search to fields declared on T itself, and Cast throws if
            // any such public static field is not a T.
            return typeof(T).GetFields(BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly)
                            .Select(f => f.GetValue(null))
                            .Cast<T>();
        }

        public override bool Equals(object obj)
        {
            var otherValue = obj as Evento_Enumeration;

            if (otherValue == null)
                return false;

            // Two values are equal only when both the runtime type and the ID match, so equal IDs
            // in different subclasses differ.
            var typeMatches = GetType().Equals(obj.GetType());
            var valueMatches = ID.Equals(otherValue.ID);

            return typeMatches && valueMatches;
        }
        
        public int CompareTo(object other)
        {
            // Orders by ID alone; an argument that is not an Evento_Enumeration throws on the
            // cast.
            return ID.CompareTo(((Evento_Enumeration)other).ID);
        }
    }
}
