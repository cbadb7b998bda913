using System;
using System.Collections.Generic;

using DevExpress.Spreadsheet;


namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas
{
    /// <summary>
    /// Processador com regras fixas do Importador: executa a leitura do Esquema (IEsquema) e acrescenta, após o último acabamento de cada produto, um acabamento "Especial" para os produtos que ainda não o tenham, garantindo que sempre exista a opção Especial.
    /// Preenche o prazo de cada linha de destino.
    /// </summary>
    public static class clsEsquema_Processador
    {
        public const string cntDescricao_Especial = "ESPECIAL";

        #region Métodos

        public static List<clsLinha_Destino> Processar ( IEsquema objEsquema, IWorkbook objOrigem, clsEsquema_Contexto objContexto )
        {
            #region Função

            if ( objEsquema == null ) { throw new ArgumentNullException ( "objEsquema" ); }

            List<clsLinha_Destino> listLinhas;

            // A null result becomes an empty list, so the steps below always get a list and the
            // output is empty.
            listLinhas = objEsquema.Processar ( objOrigem, objContexto ) ?? new List<clsLinha_Destino>();

            listLinhas = Acrescentar_Especiais ( listLinhas );

            // Runs after the special rows are added, so every row gets Prazo.
            Preencher_Prazo ( listLinhas, objContexto );

            return listLinhas;

            #endregion
        }

        /// <summary>Replica o prazo do contexto em todas as linhas de destino.</summary>
        private static void Preencher_Prazo ( List<clsLinha_Destino> listLinhas, clsEsquema_Contexto objContexto )
        {
            #region Função

            // With no context, Prazo is left unchanged.
            if ( objContexto == null ) return;

            foreach ( clsLinha_Destino objLinha in listLinhas )
            {
                objLinha.Prazo = objContexto.Prazo;
            }

            #endregion
        }

        /// <summary>Insere, logo após o último acabamento de cada produto, um acabamento "Especial" sempre que o produto não o tiver informado na planilha.</summary>
        private static List<clsLinha_Destino> Acrescentar_Especiais ( List<clsLinha_Destino> listLinhas )
        {
            #region Função

            // Example: rows A1, B1, A2 with no ESPECIAL become A1, B1, B-ESPECIAL, A2, A-ESPECIAL.
            // The special row follows a product's last row even when that product's rows are not
            // contiguous.
            Dictionary<string, int> dicUltima;
            List<string>            listComEspecial;
            string                sChave;
            List<clsLinha_Destino>  listSaida;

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

            listSaida = new List<clsLinha_Destino>();

            for ( int i = 0; i < listLinhas.Count; i++ )
            {
                clsLinha_Destino objLinha;
                string       sChaveAtual;

                objLinha = listLinhas[i];

                listSaida.Add ( objLinha );

                sChaveAtual = Pegar_Chave ( objLinha );

                // The key is always present, because the first loop used the same rows and the
                // same key.
                if ( ( dicUltima[sChaveAtual] == i ) && ( !listComEspecial.Contains ( sChaveAtual ) ) )
                    listSaida.Add ( Montar_Especial ( objLinha ) );
            }

            return listSaida;

            #endregion
        }

        private static string Pegar_Chave ( clsLinha_Destino objLinha )
        {
            #region Função

            // The \x1F separator keeps type "AB" with name "C" apart from "A" with "BC". Null
            // fields count as empty.
            return ( ( objLinha.Tipo_Produto ?? string.Empty ).Trim().ToUpper() + "\x1F" + ( objLinha.Nome_Produto ?? string.Empty ).Trim().ToUpper() );

            #endregion
        }

        private static bool Tem_Descricao_Especial ( clsLinha_Destino objLinha )
        {
            #region Função

            return ( string.Equals ( ( objLinha.Descricao_Acabamento ?? string.Empty ).Trim(), cntDescricao_Especial, StringComparison.CurrentCultureIgnoreCase ) );

            #endregion
        }

        /// <summary>Cria a linha Especial a partir do último acabamento lido de seu produto.</summary>
        private static clsLinha_Destino Montar_Especial ( clsLinha_Destino objProduto )
        {
            #region Função

            // Fields not copied keep their defaults; Prazo is filled afterwards by Preencher_Prazo.
            // The description is the constant, so the product now counts as having ESPECIAL.
            return new clsLinha_Destino()
            {
                Codigo_Fornecedor    = objProduto.Codigo_Fornecedor,
                Fornecedor           = objProduto.Fornecedor,
                Tipo_Produto         = objProduto.Tipo_Produto,
                Nome_Produto         = objProduto.Nome_Produto,
                Descricao_Acabamento = cntDescricao_Especial,
                Linha_Produto        = objProduto.Linha_Produto
            };

            #endregion
        }

        #endregion
    }
}
