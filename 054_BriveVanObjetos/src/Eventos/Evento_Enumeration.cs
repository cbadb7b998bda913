using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace BriveVan.Objetos.Eventos
{
    /// <summary>
    /// Eventos que podem ser registrado e consultados através da classe clsCALTARIX_Evento e da tabela CALTARIX_Event
    /// Atenção: O numero do evento está sendo controlado na base. Os enums devem ser utilizados apenas para consultar na tabela.
    /// Para registrar um evento, deve-se utilizar clsCALTARIX_Evento.Criar, passando o ID numerico. 
    /// </summary>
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
        public override string ToString() { return Descricao; }
        /// <summary>
        /// Reads only public static fields declared directly on T, so fields of a base or derived
        /// class are left out. Every such field must hold a T, otherwise Cast throws
        /// InvalidCastException when enumerated.
        /// </summary>
        public static IEnumerable<T> GetAll<T>() where T : Evento_Enumeration
        {
            FieldInfo[] fields = typeof(T).GetFields(BindingFlags.Public |
                                                    BindingFlags.Static |
                                                    BindingFlags.DeclaredOnly);
            return fields.Select(f => f.GetValue(null)).Cast<T>();
        }
        /// <summary>
        /// Two entries are equal only when their runtime types match exactly and their IDs match.
        /// Description, level and table are ignored.
        /// </summary>
        public override bool Equals(object obj)
        {
            Evento_Enumeration otherValue = obj as Evento_Enumeration;
            if (otherValue == null) return false;
            bool typeMatch = GetType().Equals(obj.GetType());
            bool valueMatch = ID.Equals(otherValue.ID);
            return typeMatch && valueMatch;
        }
        /// <summary>
        /// Orders by ID. The other object must be a non-null Evento_Enumeration, or the cast or the
        /// ID access throws.
        /// </summary>
        public int CompareTo(object other) { return ID.CompareTo(((Evento_Enumeration)other).ID); }
    }
}
