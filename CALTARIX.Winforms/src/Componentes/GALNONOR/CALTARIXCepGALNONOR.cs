/*
 * Looks up a CEP (postal code) through frmCepGALNONOR and copies the result into read-only
 * properties that the caller reads after calling Consultar. With bExibir_Form_Mapa set, the form
 * is shown as a modal dialog and its typed content is copied only when the user confirms with OK.
 * Without it, the form's Consultar runs without showing the dialog. In that case a failure, a null
 * result or a result with no Logradouro comes back as a returned Exception rather than a thrown
 * one. A blank CEP is the one case that throws. Each successful query overwrites every property,
 * so the values always describe the most recent accepted result.
 */
using CALTARIX.Exceptions;
using CALTARIX.GALNONOR;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CALTARIX.Winforms.Componentes.GALNONOR
{
    public class CALTARIXCepGALNONOR : Component
    {
        /// <summary>
        /// Backing field for Conteudo_PIPE. It is cleared when the dialog is cancelled or before a
        /// silent query starts, so an empty value means the last attempt produced nothing.
        /// </summary>
        private string myConteudo_PIPE = string.Empty;
        public string Conteudo_PIPE { get => myConteudo_PIPE; }
        public string BairroComplemento { get; private set; } = string.Empty;
        public string Bairro { get; private set; } = string.Empty;
        public string Cidade { get; private set; } = string.Empty;
        public string CodigoIBGE { get; private set; } = string.Empty;
        public string Estado { get; private set; } = string.Empty;

        /// <summary>
        /// The coordinates stay 0 when the result carries no geolocation for the city or the
        /// street, so 0 also means "not available".
        /// </summary>
        public decimal Latitude_Cidade { get; private set; } = 0;
        public decimal Longitude_Cidade { get; private set; } = 0;
        public decimal Latitude_Logradouro { get; private set; } = 0;
        public decimal Longitude_Logradouro { get; private set; } = 0;
        public string Logradouro { get; private set; } = string.Empty;
        public string LogradouroCompleto { get; private set; } = string.Empty;
        public string Mensagem { get; private set; } = string.Empty;
        public string TipoLogradouro { get; private set; } = string.Empty;
        public string UF { get; private set; } = string.Empty;

        public CALTARIXCepGALNONOR()
        {
            InitializeComponent();
        }
        public CALTARIXCepGALNONOR(IContainer container)
        {
            // Registering with the designer container makes the component get disposed when that
            // container (usually the owning form) is disposed.
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// Returns null on success, and also after the dialog is closed without OK. After a cancel,
        /// only Conteudo_PIPE is cleared and the other properties keep the previous query's values.
        /// In silent mode a failure is returned as an Exception, and the properties are left as
        /// they were except Conteudo_PIPE.
        /// </summary>
        public Exception Consultar(string sCEP, bool bExibir_Form_Mapa)
        {
            // A blank CEP is rejected by throwing, unlike the other failures, which are returned.
            if (string.IsNullOrWhiteSpace(sCEP))
            {
                throw Exceptions.Erros.Traduzir_Erro(new ParametroInvalido_Exception(nameof(sCEP)));
            }

            frmCepGALNONOR myForm = new frmCepGALNONOR();

            myForm.CEP = sCEP;

            if (bExibir_Form_Mapa)
            {
                if (myForm.ShowDialog() == DialogResult.OK)
                {
                    myConteudo_PIPE = myForm.Conteudo_PIPE;
                    BairroComplemento = myForm.Conteudo_Tipado.BairroComplemento;
                    Bairro = myForm.Conteudo_Tipado.Bairro;
                    Cidade = myForm.Conteudo_Tipado.Cidade;
                    CodigoIBGE = myForm.Conteudo_Tipado.CodigoIBGE;
                    Estado = myForm.Conteudo_Tipado.Estado;
                    // Coordinates are reset to 0 and then copied only when present.
                    Latitude_Cidade = Longitude_Cidade = Latitude_Logradouro = Longitude_Logradouro = 0;
                    if (myForm.Conteudo_Tipado.GeoLocalizacaoCidade != null)
                    {
                        Latitude_Cidade = myForm.Conteudo_Tipado.GeoLocalizacaoCidade.Latitude;
                        Longitude_Cidade = myForm.Conteudo_Tipado.GeoLocalizacaoCidade.Longitude;
                    }
                    if (myForm.Conteudo_Tipado.GeoLocalizacaoLogradouro != null)
                    {
                        Latitude_Logradouro = myForm.Conteudo_Tipado.GeoLocalizacaoLogradouro.Latitude;
                        Longitude_Logradouro = myForm.Conteudo_Tipado.GeoLocalizacaoLogradouro.Longitude;
                    }
                    Logradouro = myForm.Conteudo_Tipado.Logradouro;
                    LogradouroCompleto = myForm.Conteudo_Tipado.LogradouroCompleto;
                    Mensagem = myForm.Conteudo_Tipado.Mensagem;
                    TipoLogradouro = myForm.Conteudo_Tipado.TipoLogradouro;
                    UF = myForm.Conteudo_Tipado.UF;
                }
                else
                {
                    myConteudo_PIPE = string.Empty;
                }

                return null;
            }
            else
            {
                // Any exception raised by the silent lookup is caught below and handed back to the
                // caller as the return value.
                try
                {
                    myConteudo_PIPE = string.Empty;
                    var Conteudo_Tipado = myForm.Consultar();
                    if (Conteudo_Tipado == null)
                    {
                        // A null result is reported as a possible service outage so the caller can
                        // tell the user to retry.
                        return new Exception("A consulta retornou vazio, o que pode indicar serviço fora do ar. Tente novamente daqui alguns instantes.");
                    }

                    // A result without a street name counts as a failed lookup. The returned
                    // exception carries the result's Mensagem as its text.
                    if (string.IsNullOrWhiteSpace(Conteudo_Tipado.Logradouro))
                    {
                        return new Exception(Conteudo_Tipado.Mensagem);
                    }

                    myConteudo_PIPE = myForm.Conteudo_PIPE;
                    BairroComplemento = Conteudo_Tipado.BairroComplemento;
                    Bairro = Conteudo_Tipado.Bairro;
                    Cidade = Conteudo_Tipado.Cidade;
                    CodigoIBGE = Conteudo_Tipado.CodigoIBGE;
                    Estado = Conteudo_Tipado.Estado;
                    // Resetting before copying stops coordinates from an earlier query from
                    // surviving when the new result lacks one of the geolocations.
                    Latitude_Cidade = Longitude_Cidade = Latitude_Logradouro = Longitude_Logradouro = 0;
                    if (Conteudo_Tipado.GeoLocalizacaoCidade != null)
                    {
                        Latitude_Cidade = Conteudo_Tipado.GeoLocalizacaoCidade.Latitude;
                        Longitude_Cidade = Conteudo_Tipado.GeoLocalizacaoCidade.Longitude;
                    }
                    if (Conteudo_Tipado.GeoLocalizacaoLogradouro != null)
                    {
                        Latitude_Logradouro = Conteudo_Tipado.GeoLocalizacaoLogradouro.Latitude;
                        Longitude_Logradouro = Conteudo_Tipado.GeoLocalizacaoLogradouro.Longitude;
                    }
                    Logradouro = Conteudo_Tipado.Logradouro;
                    LogradouroCompleto = Conteudo_Tipado.LogradouroCompleto;
                    Mensagem = Conteudo_Tipado.Mensagem;
                    TipoLogradouro = Conteudo_Tipado.TipoLogradouro;
                    UF = Conteudo_Tipado.UF;
                    myForm.Dispose();

                    return null;
                }
                catch (Exception ex)
                {
                    return ex;
                }
            }
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Standard component disposal: the inner container is released only during explicit
            // disposal, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
