/*
 * Carries the options passed to the inventory calculation methods: one set for the own-stock
 * calculation and one for the third-party calculation. The third-party date setters widen any
 * input to whole days, so the range covers both end dates completely.
 */
using System;
using System.Collections.Generic;
using BriveVan.Objetos;
using BriveVan.Objetos.Inventario;

namespace BriveVan.Negocios.Estoque.Inventario
{
    public class Inventario_Proprio_Parametros
    {
        public enum eCusto
        {
            Medio,
            Reposicao
        }

        public enum ePosicao_Saldo
        {
            Saldo_Fisico_Positivo,
            Todos
        }

        public enum eSituacao
        {
            Ativos,
            Todos
        }

        #region Propriedades

        public eCusto Custo_Utilizado
        {
            get;
            set;
        } = eCusto.Medio;

        public eSituacao Situacao_Produtos
        {
            get;
            set;
        } = eSituacao.Ativos;

        public ePosicao_Saldo Posicao_Saldo
        {
            get;
            set;
        } = ePosicao_Saldo.Saldo_Fisico_Positivo;

        public DateTime Data_Referencia
        {
            get;
            set;
        } = DateTime.MinValue;

        /// <summary>
        /// Defaults to null, and Inventario.Apurar_Proprio reads it without a check, so callers
        /// must set it.
        /// </summary>
        public clsAlmoxarifado Almoxarifado
        {
            get;
            set;
        } = null;

        #endregion
    }

    public class Inventario_Terceiros_Parametros
    {
        #region Atributos

        /// <summary>
        /// The field defaults skip the setters, so a range that is never set stays at
        /// DateTime.MinValue.
        /// </summary>
        private DateTime myData_Inicial = DateTime.MinValue;
        private DateTime myData_Final = DateTime.MinValue;

        #endregion

        #region Propriedades

        public DateTime Data_Inicial
        {
            get
            {
                return myData_Inicial;
            }

            set
            {
                // Formats the value and parses it back to drop the time, e.g. 14:30 on a day
                // becomes 00:00:00 of that same day.
                myData_Inicial = Convert.ToDateTime(value.ToString("yyyy-MM-dd 00:00:00"));
            }
        }

        public DateTime Data_Final
        {
            get
            {
                return myData_Final;
            }

            set
            {
                // Moves the value to 23:59:59 of the same day, so a date picked at 08:00 still
                // includes that whole day up to its last second.
                myData_Final = Convert.ToDateTime(value.ToString("yyyy-MM-dd 23:59:59"));
            }
        }

        public List<clsTipo_Movimento> Tipos_Movimento
        {
            get;
            set;
        } = new List<clsTipo_Movimento>();

        /// <summary>
        /// When null, Inventario.Apurar_Terceiros skips its prior-balance step.
        /// </summary>
        public clsInventario Inventario_Saldo_Inicial
        {
            get;
            set;
        } = null;

        #endregion
    }
}
