/*
 * Holds one apportionment entry in memory: a cost/revenue center and the percentage assigned to
 * it, with no database access. ID, Nome and Classificacao read through to the referenced center,
 * and the type carries the Serializable attribute.
 */
using System;

namespace BriveVan.Objetos
{
    [Serializable()]
    public class clsCentro_Custo_Receita_Rateio
    {
        #region Atributos
        private clsCentro_Custo_Receita myCentro_Custo_Receita;
        private decimal myPercentual_Rateio;
        #endregion

        #region Propriedades de leitura
        /// <summary>
        /// Propriedade contruída para agilizar o acesso individual a propriedade desta classe.
        /// </summary>
        public string ID
        {
            get
            {
                try
                {
                    // Any exception while reading the center, such as a NullReferenceException
                    // when no center has been assigned, yields an empty string instead of
                    // propagating; Nome and Classificacao follow the same rule.
                    return myCentro_Custo_Receita.ID;
                }
                catch (Exception)
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Propriedade contruída para agilizar o acesso individual a propriedade desta classe.
        /// </summary>
        public string Nome
        {
            get
            {
                try
                {
                    return myCentro_Custo_Receita.Nome;
                }
                catch (Exception)
                {
                    return string.Empty;
                }
            }
        }

        public string Classificacao
        {
            get
            {

                try
                {
                    return myCentro_Custo_Receita.Classificacao;
                }
                catch (Exception)
                {
                    return string.Empty;
                }
            }
        }

        public decimal Percentual_Rateio
        {
            get { return myPercentual_Rateio; }
            set { myPercentual_Rateio = value; }
        }

        public clsCentro_Custo_Receita Centro_Custo_Receita
        {
            // Replacing the center changes what ID, Nome and Classificacao return, since they keep
            // no copies.
            get { return myCentro_Custo_Receita; }
            set { myCentro_Custo_Receita = value; }
        }

        #endregion
    }
}
