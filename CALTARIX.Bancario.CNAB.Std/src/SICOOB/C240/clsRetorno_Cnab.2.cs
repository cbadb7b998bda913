using System.Collections.Generic;

namespace CALTARIX.Bancario.CNAB.Std.SICOOB.C240
{
	/// <summary>
	/// Classe que encapsula todo o Retorno do CNAB(T e U). Tem as seguintes informações: Header Arquvio, Header lote, Lista de Segmentos U e T, Trailler arquvio e trailler de lote
	/// </summary>
	public class clsRetorno_Cnab
	{
		private clsRetorno_Header_Arquivo objHeader_Arquivo = null;
		private clsRetorno_Header_Lote objHeader_Lote = null;
		/// <summary>
		/// Starts as an empty list, so code can add to it without a null check; the setter can
		/// still replace it with null.
		/// </summary>
		private List<clsSeguimentos> mySeguimentos = new List<clsSeguimentos>();
		private clsRetorno_Trailler_Lote objTrailler_Lote = null;
		private clsRetorno_Trailler_Arquivo objTrailler_Arquivo = null;

		/// <summary>
		/// Header do Arquivo de Retorno do CNAB SICOOB
		/// </summary>
		/// <value></value>
		/// <returns></returns>
		/// <remarks></remarks>
		public clsRetorno_Header_Arquivo Header_Arquivo
		{
			get
			{
				return objHeader_Arquivo;
			}

			set
			{
				objHeader_Arquivo = value;
			}
		}

		/// <summary>
		/// Header do Lote de Retorno do CNAB SICOOB
		/// </summary>
		/// <value></value>
		/// <returns></returns>
		/// <remarks></remarks>
		public clsRetorno_Header_Lote Header_Lote
		{
			get
			{
				return objHeader_Lote;
			}

			set
			{
				objHeader_Lote = value;
			}
		}

		/// <summary>
		/// Trailler do Lote de Retorno do CNAB SICOOB
		/// </summary>
		/// <value></value>
		/// <returns></returns>
		/// <remarks></remarks>
		public clsRetorno_Trailler_Lote Trailler_Lote
		{
			get
			{
				return objTrailler_Lote;
			}

			set
			{
				objTrailler_Lote = value;
			}
		}

		/// <summary>
		/// Trailler do Arquivo de Retorno do CNAB SICOOB
		/// </summary>
		/// <value></value>
		/// <returns></returns>
		/// <remarks></remarks>
		public clsRetorno_Trailler_Arquivo Trailler_Arquivo
		{
			get
			{
				return objTrailler_Arquivo;
			}

			set
			{
				objTrailler_Arquivo = value;
			}
		}

		/// <summary>
		/// Segmentos existentes no arquivo retornado, podendo ser T ou U
		/// </summary>
		/// <value></value>
		/// <returns></returns>
		/// <remarks></remarks>
		public List<clsSeguimentos> Seguimentos
		{
			get
			{
				return mySeguimentos;
			}

			set
			{
				mySeguimentos = value;
			}
		}
	}

	/// <summary>
	/// Classe que encapsula um Segmento de Retorno
	/// </summary>
	public class clsSeguimentos
	{
		private clsRegistro_Detalhe_Seg_U myRegistro_Detalhe_Seg_U = null;
		private clsRegistro_Detalhe_Seg_T myRegistro_Detalhe_Seg_T = null;

        /// <summary>
        /// Defini ou busca o segmento U
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public clsRegistro_Detalhe_Seg_U Registro_Detalhe_Seg_U
        {
            get { return myRegistro_Detalhe_Seg_U; }
            set { myRegistro_Detalhe_Seg_U = value; }
        }

        /// <summary>
        /// Defini ou busca o segmento T
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public clsRegistro_Detalhe_Seg_T Registro_Detalhe_Seg_T
        {
            get { return myRegistro_Detalhe_Seg_T; }
            set { myRegistro_Detalhe_Seg_T = value; }
        }

    }

}
