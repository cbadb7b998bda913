/*
 * Prints a credit voucher with a barcode made from its number. Criar wires a report whose
 * single-key print handler asks a delegate for the voucher ID and number. The handler then renders
 * a Code128 barcode and stores it as JPEG in Util_Imagem under the current session and a negative
 * key. Last, it filters the report to that voucher and session. Imprimir_Padrao builds that report
 * for one fixed voucher and prints its default model.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

using CALTARIX.Funcoes;

using BriveVan;
using BriveVan.Componentes.CALTARIXCustomRPT;

namespace BriveVan.Financeiro.Vale_Credito {
  public static class clsVale_Credito_Impressao {

    /// <summary>
    /// Passed to Carregar_PopupMenu as the class whose report models are loaded; it is the full
    /// type name of uscManutencao_Vale_Credito_Sintetico, not of this class.
    /// </summary>
    public static readonly string Classe_Local = typeof(uscManutencao_Vale_Credito_Sintetico).FullName;

    public static CALTARIXCustomRPT Criar(Func<Tuple<int, string>> Pegar_Vale) { //DELEGATE que devolve tuple com o Vale_ID e o número para poder imprimir de forma simples pelo campo código
      CALTARIXCustomRPT myCALTARIXCustomRPT = new();

      myCALTARIXCustomRPT.CALTARIX_Imprimir_Modo_SingleKey += (s, e) => {
        Tuple<int, string> myVale = Pegar_Vale();
        // A null tuple or an ID of zero or less returns without touching e, so e.Cancelar keeps
        // the value it came in with.
        if (myVale is null || myVale.Item1 <= 0)
          return;

        //Gerar o código de barras a partir do número do Vale e gravar a imagem para o relatório.
        Exception myException = Gravar_Codigo_Barras(myVale.Item1, myVale.Item2);
        // When the image could not be stored, the error is shown and the handler returns before
        // clearing e.Cancelar.
        if (myException is not null) {
          Util.Trabalho.Descansar();
          Util.Erros.Processar_Erro(myException);
          return;
        }
        // The formula limits both the voucher view and the image table, so the report picks up the
        // barcode just saved; for voucher 57 in session 3 it reads
        // {vw_Vale_Credito_Impressao.Vale_ID} = 57 AND {Util_Imagem.utimg_sessa_id} = 3.
        e.SelectionFormula = $"{{vw_Vale_Credito_Impressao.Vale_ID}} = {myVale.Item1} AND {{Util_Imagem.utimg_sessa_id}} = {Util.Sessao.Sessao_Atual.ID}";
        e.Cancelar = false;
      };

      return myCALTARIXCustomRPT;
    }

    public static bool Imprimir_Padrao(int iVale_ID, string sNumero) {
      CALTARIXCustomRPT myCALTARIXCustomRPT = Criar(new(() => Tuple.Create(iVale_ID, sNumero)));
      // The drop-down button exists only so Carregar_PopupMenu can load the models, and it is
      // disposed when this method ends.
      using (DevExpress.XtraEditors.DropDownButton myDropDownButton = new()) {
        Exception myException = myCALTARIXCustomRPT.Carregar_PopupMenu(myDropDownButton, Classe_Local, "Imprimir", false);
        if (myException is not null) {
          Util.Erros.Processar_Erro(myException);
          return false;
        }

        // With no model loaded for the class there is nothing to print, and false is returned
        // without a message.
        if (!myCALTARIXCustomRPT.Possui_Modelo)
          return false;

        myCALTARIXCustomRPT.Imprimir_Padrao();
        return true;
      }
    }

    private static Exception Gravar_Codigo_Barras(int iVale_ID, string sNumero) {
      CALTARIX.ConexaoSqlClient myConexao = null;
      try {
        // Hyphens are removed before encoding, so "12-345" becomes "12345"; a null number encodes
        // an empty string.
        string mySemHifens = (sNumero ?? string.Empty).Replace("-", string.Empty).Trim();

        Image myCodigoBarras;
        using (DevExpress.XtraEditors.BarCodeControl myControle = new()) { //O gerador Code128 gera sozinho o checksum
          myControle.Symbology = new DevExpress.XtraPrinting.BarCode.Code128Generator() { CharacterSet = DevExpress.XtraPrinting.BarCode.Code128Charset.CharsetA };
          myControle.Text = mySemHifens;
          myControle.Module = 2;
          myControle.AutoModule = false;
          myControle.Width = 400;
          myControle.Height = 80;
          myControle.ShowText = false;

          myCodigoBarras = myControle.ExportToImage();
        }

        myConexao = new(Util.Logon.String_Conexao);

        // Voucher 57 uses key -57. The delete before the insert means printing the same voucher
        // twice in one session replaces its image instead of adding a second row.
        int myChave = -iVale_ID; //Chave negativa a partir do vale_id para identificar a imagem desse vale

        myConexao.Executar_Sql($"DELETE FROM Util_Imagem WHERE utimg_sessa_id = {Convert.ToInt32(Util.Sessao.Sessao_Atual.ID)} AND utimg_chave_id = {myChave}");

        CALTARIX.Stored_Procedure myStored_Procedure = new("sp_Util_Imagem_Inserir");
        myStored_Procedure.Adicionar_Parametro("@utimg_sessa_id", System.Data.SqlDbType.Int, Convert.ToInt32(Util.Sessao.Sessao_Atual.ID), false);
        myStored_Procedure.Adicionar_Parametro("@utimg_chave_id", System.Data.SqlDbType.Int, myChave, false);
        myStored_Procedure.Adicionar_Parametro("@utimg_imagem_bin", System.Data.SqlDbType.VarBinary, Imagens.Converter(myCodigoBarras, ImageFormat.Jpeg), false);
        myConexao.Executar_Stored_Procedure(myStored_Procedure);

        return null;
      } catch (Exception ex) {
        // Errors are returned, not thrown, so the print handler can report them and skip the
        // report.
        return ex;
      } finally {
        if ((myConexao is not null) && (myConexao.Estado_Conexao == System.Data.ConnectionState.Open))
          myConexao.Fechar();
      }
    }
  }
}
