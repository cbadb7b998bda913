// Written from its caller (clsOrdem_Producao_Programacao_Acoes.Ficha_Circulante): no part holds the window of a
// production order's route sheet. It holds the route sheet control (uscFicha_Circulante_Rotas_Ficha) and hands it the
// business route sheet of the order, or of one of its schedules when a schedule key is given.
using System;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraEditors;
using BriveVan.Objetos;
using static BriveVan.Util;

namespace BriveVan.Producao.Manutencao_OP.Ficha_Circulante
{
    public class frmFicha_Circulante : XtraForm
    {
        private readonly uscFicha_Circulante_Rotas_Ficha uscFicha = new uscFicha_Circulante_Rotas_Ficha();

        public frmFicha_Circulante()
        {
            Text = "Ficha Circulante";
            Width = 1100;
            Height = 680;
            StartPosition = FormStartPosition.CenterParent;
            uscFicha.Dock = DockStyle.Fill;
            Controls.Add(uscFicha);
        }

        /// <summary>
        /// Loads the route sheet of the order (sPror_Pkey) or, when sProm_Pkey is filled, of that schedule of the order.
        /// The route sheet keeps the connection for its later loads, so it is not closed here.
        /// </summary>
        public void Carregar(string sPror_Pkey, string sProm_Pkey)
        {
            try
            {
                ConexaoSqlClient conexao = new ConexaoSqlClient(Logon.String_Conexao);
                clsOrdem_Producao ordem = new clsOrdem_Producao(Sessao.Sessao_Atual, conexao) { Pkey = sPror_Pkey };
                Negocios.Producao.Ficha_Circulante ficha;
                if (string.IsNullOrWhiteSpace(sProm_Pkey))
                    ficha = new Negocios.Producao.Ficha_Circulante(Sessao.Sessao_Atual, conexao, ordem);
                else
                    ficha = new Negocios.Producao.Ficha_Circulante(Sessao.Sessao_Atual, conexao, ordem, new clsOrdem_Producao_Programacao(Sessao.Sessao_Atual, conexao) { Pkey = sProm_Pkey });

                uscFicha.Pror_Pkey = sPror_Pkey;
                uscFicha.Prom_Pkey = sProm_Pkey ?? string.Empty;
                uscFicha.Ficha_Circulante = ficha;
                Exception erro = uscFicha.Carregar();
                if (erro != null)
                    Erros.Processar_Erro(erro, null);
            }
            catch (Exception ex)
            {
                Erros.Processar_Erro(ex, null);
            }
        }
    }
}
