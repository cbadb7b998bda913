using System;
using System.Collections.Generic;

using DevExpress.Spreadsheet;


namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas
{
    /// <summary>
    /// Processador com regras fixas do Importador: executa a leitura do Esquema (IEsquema) e acrescenta, após o último acabamento de cada produto, um acabamento "Especial" para os produtos que ainda não o tenham, garantindo que sempre exista a opção Especial.
    /// Preenche o prazo de cada briridor de destino.
    /// </summary>
    public static class clsEsquema_Processador
    {
        public const string cntDescricao_Especial = "ESPECIAL";

        #region Métodos

        public static List<clsBriridor_Destino> Processar ( IEsquema objEsquema, IWorkbook objOrigem, clsEsquema_Contexto objContexto )
        {
            #region Função

            if ( objEsquema == null ) { throw new ArgumentNullException ( "objEsquema" ); }

            List<clsBriridor_Destino> listLinhas;

            // A null result becomes an empty list, so the steps below always get a list and the
            // output is empty.
            listLinhas = objEsquema.Processar ( objOrigem, objContexto ) ?? new List<clsBriridor_Destino>();

            listLinhas = Acrescentar_Especiais ( listLinhas );

            // Runs after the special rows are added, so every row gets Prazo.
            Preencher_Prazo ( listLinhas, objContexto );

            return listLinhas;

            #endregion
        }

        /// <summary>Replica o prazo do contexto em todas as linhas de destino.</summary>
        private static void Preencher_Prazo ( List<clsBriridor_Destino> listLinhas, clsEsquema_Contexto objContexto )
        {
            #region Função

            // With no context, Prazo is left unchanged.
            if ( objContexto == null ) return;

            foreach ( clsBriridor_Destino objBriridor in listLinhas )
            {
                objBriridor.Prazo = objContexto.Prazo;
            }

            #endregion
        }

        /// <summary>Insere, logo após o último acabamento de cada produto, um acabamento "Especial" sempre que o produto não o tiver informado na planilha.</summary>
        private static List<clsBriridor_Destino> Acrescentar_Especiais ( List<clsBriridor_Destino> listLinhas )
        {
            #region Função

            // Example: rows A1, B1, A2 with no ESPECIAL become A1, B1, B-ESPECIAL, A2, A-ESPECIAL.
            // The special row follows a product's last row even when that product's rows are not
            // contiguous.
            Dictionary<string, int> dicUltima;
            List<string>            listComEspecial;
            string                sChave;
            List<clsBriridor_Destino>  listSaida;

            dicUltima = new Dictionary<string, int>();

            listComEspecial = new List<string>();

            for ( int i = 0; i < listLinhas.Count; i++ )
            {
                sChave =  Pegar_Chave ( listLinhas[i] );

                // Overwritten on each occurrence, so it ends holding the product's last index.
                dicUltima[sChave] = i;

                if ( Tem_Descricao_Especial ( listLinhas[i] ) )
                {
                    if ( !listComEspecial.Contains ( sChave ) )
                        listComEspecial.Add ( sChave );
                }
            }

            listSaida = new List<clsBriridor_Destino>();

            for ( int i = 0; i < listLinhas.Count; i++ )
            {
                clsBriridor_Destino objBriridor;
                string       sChaveAtual;

                objBriridor = listLinhas[i];

                listSaida.Add ( objBriridor );

                sChaveAtual = Pegar_Chave ( objBriridor );

                // The key is always present, because the first loop used the same rows and the
                // same key.
                if ( ( dicUltima[sChaveAtual] == i ) && ( !listComEspecial.Contains ( sChaveAtual ) ) )
                    listSaida.Add ( Montar_Especial ( objBriridor ) );
            }

            return listSaida;

            #endregion
        }

        private static string Pegar_Chave ( clsBriridor_Destino objBriridor )
        {
            #region Função

            // The \x1F separator keeps type "AB" with name "C" apart from "A" with "BC". Null
            // fields count as empty.
            return ( ( objBriridor.Tipo_Produto ?? string.Empty ).Trim().ToUpper() + "\x1F" + ( objBriridor.Nome_Produto ?? string.Empty ).Trim().ToUpper() );

            #endregion
        }

        private static bool Tem_Descricao_Especial ( clsBriridor_Destino objBriridor )
        {
            #region Função

            return ( string.Equals ( ( objBriridor.Descricao_Acabamento ?? string.Empty ).Trim(), cntDescricao_Especial, StringComparison.CurrentCultureIgnoreCase ) );

            #endregion
        }

        /// <summary>Cria a briridor Especial a partir do último acabamento lido de seu produto.</summary>
        private static clsBriridor_Destino Montar_Especial ( clsBriridor_Destino objProduto )
        {
            #region Função

            // Fields not copied keep their defaults; Prazo is filled afterwards by Preencher_Prazo.
            // The description is the constant, so the product now counts as having ESPECIAL.
            return new clsBriridor_Destino()
            {
                Codigo_Fornecedor    = objProduto.Codigo_Fornecedor,
                Fornecedor           = objProduto.Fornecedor,
                Tipo_Produto         = objProduto.Tipo_Produto,
                Nome_Produto         = objProduto.Nome_Produto,
                Descricao_Acabamento = cntDescricao_Especial,
                Briridor_Produto        = objProduto.Briridor_Produto
            };

            #endregion
        }

        #endregion
    }
}
