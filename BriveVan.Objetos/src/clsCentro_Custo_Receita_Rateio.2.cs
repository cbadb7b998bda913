using CALTARIX;
using System;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Contém um centro de custo e seu percentual.
    /// </summary>
    [Serializable]
    public class clsCentro_Custo_Receita_Rateio
    {
         /// <summary>
         /// When no centre is set, the ID, Nome and Classificacao getters catch the null reference
         /// and return an empty string.
         /// </summary>
         private clsCentro_Custo_Receita myCentro_Custo_Receita;

        /// <summary>
        /// Identificador único
        /// </summary>
        public string ID
        {
            get
            {
                try
                {
                    return this.myCentro_Custo_Receita.ID;
                }
                catch (Exception)
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Campo, nome do Centro de Custo
        /// </summary>
        public string Nome
        {
            get
            {
                try
                {
                    return this.myCentro_Custo_Receita.Nome;
                }
                catch (Exception)
                {
                    return string.Empty;
                }
                
            }
        }

        /// <summary>
        /// Classificação, campo "Centro de custo", porém não o nome, mas sim o código do sub-pai, exemplo 02.01.20
        /// </summary>
        public string Classificacao
        {
            // The value is the centre's classification code, such as 02.01.20, not its name.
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

         /// <summary>
         /// The value is stored as given. Nothing here checks its range or that the percentages of
         /// a set add up to 100.
         /// </summary>
         private decimal myPercentual_Rateio = 0.0m;
        /// <summary>
        /// Campo,percentual
        /// </summary>
        public decimal Percentual_Rateio
        {
            get { return myPercentual_Rateio; }
            set { myPercentual_Rateio = value; }
        }

        /// <summary>
        /// Centro de Custo relativo a esse Rateio
        /// </summary>
        public clsCentro_Custo_Receita Centro_Custo_Receita
        {
            get { return myCentro_Custo_Receita; }
            set { myCentro_Custo_Receita = value; }

        }

       


        #region Construtores



        /// <summary>
        /// Criar uma classe de Rateio para o lançamento
        /// </summary>
       public clsCentro_Custo_Receita_Rateio()
        {
        }


        #endregion

    }
}
