/*
 * Wraps Chilkat's Ftp2 client as a component that lists remote folders, downloads files and
 * uploads files on an FTP server. Every operation builds its own Ftp2 from Host, User and Pass and
 * runs connect, then login, then an optional remote folder change, then the transfer. The first
 * failing step stops the later ones, and its LastErrorText becomes the error. Navegar reports its
 * listing through the CALTARIX_Navegou event instead of returning it, and stores the folder it
 * listed in Local_Atual for Atualizar and Navegar_Pasta_Anterior. The async download polls its
 * task and turns the task's progress log into events.
 */
using Chilkat;
using CALTARIX.Extensions;
using CALTARIX.Funcoes;
using CALTARIX.Resources;
using CALTARIXLib.Default;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;

namespace BriveVan.Componentes.CALTARIXFtp
{
    public partial class CALTARIXFtp : Component
    {
        #region Variáveis

        /// <summary>
        /// Copied into the Hostname of each new Ftp2 at the start of every operation, so a change
        /// affects only later calls.
        /// </summary>
        public string Host { get; set; } = string.Empty;

        public string User { get; set; } = string.Empty;

        public string Pass { get; set; } = string.Empty;

        /// <summary>
        /// Normalized folder of the last successful listing; it starts at the root "/". A failed
        /// navigation leaves it unchanged.
        /// </summary>
        private string myLocal_Atual = "/";
        public string Local_Atual
        {
            get { return myLocal_Atual; }
            set { myLocal_Atual = value; }
        }

        // Task
        public Ftp2 CALTARIX_Chilkat_ftp2;

        #endregion

        #region Eventos customizados.

        public event EventHandler<CALTARIX_NavegouEventArgs> CALTARIX_Navegou;
        public event EventHandler<CALTARIX_InfoProgressoEventArgs> CALTARIX_InfoProgresso;
        public event EventHandler<CALTARIX_InfoPercentualEventArgs> CALTARIX_InfoPercentual;

        /// <summary>
        /// Carries one listing result: on success Itens and Local are filled and Erro is null; on
        /// failure Itens is null, Local is empty and Erro is set.
        /// </summary>
        public class CALTARIX_NavegouEventArgs : EventArgs
        {
            public List<FTPItem> Itens { get; private set; }

            public string Local { get; private set; }

            public Exception Erro { get; private set; }

            /// <summary>
            /// Pega o item mais recente.
            /// </summary>
            public FTPItem Item_Mais_Recente
            {
                // Linear scan that keeps the first item seen; because the comparison is strict,
                // ties keep the earlier item in list order. Returns null for a null or empty list,
                // which includes every failed navigation.
                get
                {
                    if (this.Itens == null || this.Itens.Count == 0) 
                        return null;
                    else
                    {
                        FTPItem o_Mais_Recente = this.Itens[0];

                        foreach (FTPItem o in this.Itens)
                            if (o.Modificacao > o_Mais_Recente.Modificacao)
                                o_Mais_Recente = o;

                        return o_Mais_Recente;
                    }
                }
            }

            /// <summary>
            /// Pega o item mais antigo.
            /// </summary>
            public FTPItem Item_Mais_Antigo
            {
                // Same scan as Item_Mais_Recente with the comparison reversed, so among items with
                // equal dates the earliest in the list wins.
                get
                {
                    if (this.Itens == null || this.Itens.Count == 0) 
                        return null;
                    else
                    {
                        FTPItem o_Mais_Antigo = this.Itens[0];

                        foreach (FTPItem o in this.Itens)
                            if (o.Modificacao < o_Mais_Antigo.Modificacao)
                                o_Mais_Antigo = o;

                        return o_Mais_Antigo;
                    }
                }
            }

            /// <summary>
            /// Private, so instances can be built only through the three-argument constructor.
            /// </summary>
            private CALTARIX_NavegouEventArgs() { }

            public CALTARIX_NavegouEventArgs(List<FTPItem> itens, string local, Exception erro)
            {
                this.Itens = itens;
                this.Local = local;
                this.Erro = erro;
            }
        }

        public class CALTARIX_InfoProgressoEventArgs : EventArgs
        {
            public string Name { get; set; }
            public string Value { get; set; }
        }

        /// <summary>
        /// A new instance is raised on every polling pass of the async download; the download code
        /// reads neither field afterwards.
        /// </summary>
        public class CALTARIX_InfoPercentualEventArgs : EventArgs
        {
            public int PercentDone { get; set; }
            public bool Abort { get; set; }
        }

        #endregion

        #region Construtores.

        public CALTARIXFtp()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adding to the container makes the container's disposal dispose this component as well.
        /// </summary>
        public CALTARIXFtp(IContainer container)
        {
            container.Add(this);

            InitializeComponent();
        }

        #endregion

        #region Métodos públicos.

        /// <summary>
        /// Re-lists the current folder; the result arrives through CALTARIX_Navegou, not a return
        /// value.
        /// </summary>
        public void CALTARIX_Atualizar()
        {
            CALTARIX_Navegar(myLocal_Atual);
        }

        public void CALTARIX_Navegar_Pasta_Anterior()
        {
            // Example: "/a/b/" gives "/a/", and the root gives the root again.
            string sLocal = CALTARIXFtp_Util.Pegar_Local_Anterior(this.myLocal_Atual);

            this.CALTARIX_Navegar(sLocal);
        }

        /// <summary>
        /// Synchronous. It opens its own connection, and CALTARIX_Navegou is raised exactly once,
        /// whether the listing succeeds or fails.
        /// </summary>
        public void CALTARIX_Navegar(string sLocal)
        {
            Exception oErro = null;

            List<FTPItem> lista_Temp = new List<FTPItem>();

            // Normalizes first, so the stored Local_Atual and the path sent to the server share
            // one form.
            sLocal = CALTARIXFtp_Util.Acertar_Formatacao_Local(sLocal);

            Ftp2 ftp = new Ftp2();

            ftp.Hostname = this.Host;
            ftp.Username = this.User;
            ftp.Password = this.Pass;

            bool bSucesso = ftp.ConnectOnly();
            if (!bSucesso)
            {
                oErro = new Exception(ftp.LastErrorText);
            }

            if (oErro == null)
            {
                // Now login:
                bSucesso = ftp.LoginAfterConnectOnly();
                if (!bSucesso)
                {
                    oErro = new Exception(ftp.LastErrorText);
                }
            }

            string sRetorno = string.Empty;

            if (oErro == null)
            {
                // A null or failed listing is detected through LastMethodSuccess, not by checking
                // the returned string.
                sRetorno = ftp.GetXmlDirListing(sLocal);
                if (!ftp.LastMethodSuccess)
                {
                    oErro = new Exception(ftp.LastErrorText);
                }
            }

            if (oErro == null)
            {
                try
                {
                    Xml oResp = new Xml();
                    oResp.LoadXml(sRetorno);

                    // A synthetic parent-folder entry is added ahead of the server entries, so
                    // even a successful listing of an empty folder yields one item.
                    FTPItem oNav = new FTPItem(FTPItem.eTipo.Diretorio_Anterior);
                    oNav.Modificacao = new DateTime(2100, 12, 31);
                    oNav.Nome = "(..)";
                    lista_Temp.Add(oNav);

                    FTPItem oItem;
                    for (int i = 0; i < oResp.NumChildren; i++)
                    {
                        Xml oChild = oResp.GetChild(i);
                        Xml oModTime;

                        // Folder entries keep the name in the element's text and the date
                        // attributes on the element itself; file entries use name, size and
                        // lastModTime child elements.
                        if (oChild.TagEquals("dir"))
                        {
                            oModTime = oChild;
                            oItem = new FTPItem(FTPItem.eTipo.Diretorio);
                            oItem.Nome = oChild.Content;
                        }
                        else
                        {
                            oModTime = oChild.FindChild("lastModTime");

                            oItem = new FTPItem(FTPItem.eTipo.Arquivo);
                            oItem.Nome = oChild.GetChildContent("name");
                            oItem.Tamanho = oChild.GetChildIntValue("size");
                        }

                        try
                        {
                            // Date parse failures are swallowed, leaving Modificacao at whatever
                            // the FTPItem already held, so one bad timestamp never drops the item
                            // or fails the listing.
                            if (oChild.LastMethodSuccess)
                            {
                                // {M=5,D=27,Y=2020,h=13,m=32,s=0}
                                int M = oModTime.GetAttrValueInt("m");
                                int Y = oModTime.GetAttrValueInt("y");
                                int D = oModTime.GetAttrValueInt("d");
                                int h = oModTime.GetAttrValueInt("hh");
                                int m = oModTime.GetAttrValueInt("mm");
                                int s = oModTime.GetAttrValueInt("ss");

                                // The parts are joined as year-month-day hour:minute:second and
                                // parsed by Convert.ToDateTime with the current culture.
                                string dt = string.Format("{0}-{1}-{2} {3}:{4}:{5}", Y, M, D, h, m, s);

                                oItem.Modificacao = Convert.ToDateTime(dt);
                            }
                        }
                        catch { }

                        lista_Temp.Add(oItem);
                    }

                    ftp.Disconnect();

                    CALTARIXFtp_Util.Ajustar_Icones(lista_Temp);

                    // Coloca pastas primeiro.
                    lista_Temp = lista_Temp.OrderBy(o => o.Ordem).ToList();

                    // Updated only here, after parsing, icons and sorting have all succeeded.
                    this.myLocal_Atual = sLocal;
                }
                catch (Exception ex)
                {
                    // Any exception from parsing or icon building discards the partial list and is
                    // reported as the event's Erro.
                    oErro = ex;
                }
            }

            CALTARIX_NavegouEventArgs args;

            if (oErro == null)
                args = new CALTARIX_NavegouEventArgs(lista_Temp, this.myLocal_Atual, null);
            else
                args = new CALTARIX_NavegouEventArgs(null, string.Empty, oErro);

            CALTARIX_Navegou?.Invoke(this, args);
        }

        public void CALTARIX_Download_Arquivo(string sLocal_Remoto, string sCaminhoLocal, string sArquivoRemoto)
        {
            Exception oErro = null;

            sLocal_Remoto = CALTARIXFtp_Util.Acertar_Formatacao_Local(sLocal_Remoto);

            // A trailing backslash is added so the file name can be appended directly, e.g. a
            // folder "dir" and file "a.txt" give "dir\a.txt".
            if (!sCaminhoLocal.EndsWith(@"\"))
                sCaminhoLocal += @"\";

            Ftp2 ftp = new Ftp2();

            ftp.Hostname = this.Host;
            ftp.Username = this.User;
            ftp.Password = this.Pass;

            bool bSucesso = ftp.ConnectOnly();
            if (!bSucesso)
            {
                oErro = new Exception(ftp.LastErrorText);
            }

            if (oErro == null)
            {
                // Now login:
                bSucesso = ftp.LoginAfterConnectOnly();
                if (!bSucesso)
                {
                    oErro = new Exception(ftp.LastErrorText);
                }
            }

            if (oErro == null)
            {
                // The root needs no folder change, since the normalized root path is exactly "/".
                if (sLocal_Remoto != "/")
                {
                    // Mudar para a pasta no servidor.
                    bSucesso = ftp.ChangeRemoteDir(sLocal_Remoto);
                    if (!bSucesso)
                    {
                        oErro = new Exception(ftp.LastErrorText);
                    }
                }
            }

            string sLocal_Total = sCaminhoLocal + sArquivoRemoto;

            // The remote name is used relative to the folder selected above, and the same name is
            // used for the local file.
            string sLocal_Remoto_Total = sArquivoRemoto;

            ftp.AutoGetSizeForProgress = true;

            if (oErro == null)
            {
                bSucesso = ftp.GetFile(sLocal_Remoto_Total, sLocal_Total);
                if (!bSucesso)
                {
                    oErro = new Exception(ftp.LastErrorText);
                }
            }

            // Disconnect runs whether or not an earlier step failed, and the stored error is
            // thrown only afterwards.
            bSucesso = ftp.Disconnect();

            if (oErro != null)
                throw oErro;
        }

        /// <summary>
        /// Unlike the synchronous download, errors are returned rather than thrown. The client is
        /// kept in the public field CALTARIX_Chilkat_ftp2, so a new call replaces the one left by
        /// the previous call.
        /// </summary>
        public Exception CALTARIX_Download_Arquivo_Async(out Chilkat.Task task, string sLocal, string sCaminhoLocal, string sArquivoRemoto)
        {
            Exception oErro = null;

            // Cleared first so any failure before GetFileAsync leaves the caller with a null task.
            task = null;

            sLocal = CALTARIXFtp_Util.Acertar_Formatacao_Local(sLocal);

            if (!sCaminhoLocal.EndsWith(@"\"))
                sCaminhoLocal += @"\";

            CALTARIX_Chilkat_ftp2 = new Ftp2();

            CALTARIX_Chilkat_ftp2.Hostname = this.Host;
            CALTARIX_Chilkat_ftp2.Username = this.User;
            CALTARIX_Chilkat_ftp2.Password = this.Pass;

            bool bSucesso = CALTARIX_Chilkat_ftp2.ConnectOnly();
            if (!bSucesso)
            {
                oErro = new Exception(CALTARIX_Chilkat_ftp2.LastErrorText);
            }

            if (oErro == null)
            {
                // Now login:
                bSucesso = CALTARIX_Chilkat_ftp2.LoginAfterConnectOnly();
                if (!bSucesso)
                {
                    oErro = new Exception(CALTARIX_Chilkat_ftp2.LastErrorText);
                }
            }

            if (oErro == null)
            {
                if (sLocal != "/")
                {
                    // Mudar para a pasta no servidor.
                    bSucesso = CALTARIX_Chilkat_ftp2.ChangeRemoteDir(sLocal);
                    if (!bSucesso)
                    {
                        oErro = new Exception(CALTARIX_Chilkat_ftp2.LastErrorText);
                    }
                }
            }

            string sLocal_Total = sCaminhoLocal + sArquivoRemoto;

            string sLocal_Remoto_Total = sArquivoRemoto;

            CALTARIX_Chilkat_ftp2.AutoGetSizeForProgress = true;

            if (oErro == null)
            {
                task = CALTARIX_Chilkat_ftp2.GetFileAsync(sLocal_Remoto_Total, sLocal_Total);
                if (task == null)
                {
                    oErro = new Exception(CALTARIX_Chilkat_ftp2.LastErrorText);
                }
                else
                {
                    // KeepProgressLog must be set before Run, or the loop below would find no
                    // progress entries to forward.
                    task.KeepProgressLog = true;
                    task.Run();

                    // This loop keeps the method from returning until the task has finished.
                    while (!task.Finished)
                    {
                        CALTARIX_InfoPercentualEventArgs oInfo = new CALTARIX_InfoPercentualEventArgs();
                        CALTARIX_InfoPercentual?.Invoke(this, oInfo);

                        // Verifica o progresso depois de checar se a tarefa terminou, para tratar logo as novas informações.
                        while (task.ProgressLogSize > 0)
                        {
                            string sName = task.ProgressInfoName(0);
                            string sValue = task.ProgressInfoValue(0);

                            CALTARIX_InfoProgressoEventArgs oInfoProgresso = new CALTARIX_InfoProgressoEventArgs();
                            oInfoProgresso.Name = sName;
                            oInfoProgresso.Value = sValue;
                            CALTARIX_InfoProgresso?.Invoke(this, oInfoProgresso);

                            task.RemoveProgressInfo(0);
                        }
                    }

                    // Reached only once the task has finished.
                    CALTARIX_Chilkat_ftp2.Disconnect();
                }
            }

            return oErro;
        }

        public void CALTARIX_Upload_Arquivo(string sLocal_Remoto, string sArquivo_Local)
        {
            Exception oErro = null;

            sLocal_Remoto = CALTARIXFtp_Util.Acertar_Formatacao_Local(sLocal_Remoto);

            Ftp2 ftp = new Ftp2();

            ftp.Hostname = this.Host;
            ftp.Username = this.User;
            ftp.Password = this.Pass;

            bool bSucesso = ftp.ConnectOnly();
            if (!bSucesso)
            {
                oErro = new Exception(ftp.LastErrorText);
            }

            if (oErro == null)
            {
                // Now login:
                bSucesso = ftp.LoginAfterConnectOnly();
                if (!bSucesso)
                {
                    oErro = new Exception(ftp.LastErrorText);
                }
            }

            if (oErro == null)
            {
                if (sLocal_Remoto != "/")
                {
                    // Mudar para a pasta no servidor.
                    bSucesso = ftp.ChangeRemoteDir(sLocal_Remoto);
                    if (!bSucesso)
                    {
                        oErro = new Exception(ftp.LastErrorText);
                    }
                }
            }

            ftp.AutoGetSizeForProgress = true;

            if (oErro == null)
            {
                // The remote target is the normalized folder plus the local file name, e.g.
                // "dir\a.txt" sent to "pasta" becomes "/pasta/a.txt".
                bSucesso = ftp.PutFile(sArquivo_Local, sLocal_Remoto + System.IO.Path.GetFileName(sArquivo_Local));
                if (!bSucesso)
                {
                    oErro = new Exception(ftp.LastErrorText);
                }
            }

            bSucesso = ftp.Disconnect();

            if (oErro != null)
                throw oErro;
        }

        #endregion
    }

    /// <summary>
    /// Classe utilitária de códigos para o FTP.
    /// </summary>
    static class CALTARIXFtp_Util
    {
        /// <summary>
        /// Blank input becomes the root "/". A single "//" pair collapses to "/", and longer paths
        /// get a leading and trailing slash. A one-character input such as "a" skips that step and
        /// is returned unchanged.
        /// </summary>
        internal static string Acertar_Formatacao_Local(string sLocal)
        {
            string sNovo_Local = sLocal;

            if (sLocal.IsNullOrWhiteSpace())
                sNovo_Local = "/";

            sNovo_Local = sNovo_Local.Replace("//", "/");

            if (sNovo_Local.Length > 1)
            {
                if (sNovo_Local.CALTARIX_Pegar_Esquerda(1) != "/")
                    sNovo_Local = "/" + sNovo_Local;

                if (sNovo_Local.CALTARIX_Pegar_Direita(1) != "/")
                    sNovo_Local += "/";
            }

            return sNovo_Local;
        }

        /// <summary>
        /// Empty segments are dropped before the path is rebuilt, so doubled or missing slashes do
        /// not matter. Example: "/a/b/c/" splits to a, b, c, keeps a and b, and gives "/a/b/";
        /// "/a/" gives "/".
        /// </summary>
        internal static string Pegar_Local_Anterior(string sLocal)
        {
            string sLocal_Anterior;

            if (sLocal == "/" ||
                sLocal.IsNullOrWhiteSpace())
            {
                sLocal_Anterior = "/";
            }
            else
            {
                string[] aLocal = sLocal.Split('/');
                List<string> lstLocal = new List<string>();

                for (int i = 0; i < aLocal.Length; i++)
                {
                    if (!aLocal[i].IsNullOrWhiteSpace())
                    {
                        lstLocal.Add(aLocal[i]);
                    }
                }

                sLocal_Anterior = string.Empty;
                for (int i = 0; i < lstLocal.Count - 1; i++)
                {
                    sLocal_Anterior = sLocal_Anterior + "/" + lstLocal[i];
                }

                sLocal_Anterior = sLocal_Anterior + "/";
            }

            return sLocal_Anterior;
        }

        internal static void Ajustar_Icones(List<FTPItem> itens)
        {
            // Returns before the SVG collection is created, so an empty list costs nothing.
            if (itens.Count == 0)
                return;

            DevExpress.Utils.SvgImageCollection oSvg_File_Types = BriveVan.Componentes.Util.Imagem.Criar_SvgImageCollection_FileTypes(256, 256);

            Dictionary<string, byte[]> dic = new Dictionary<string, byte[]>();

            foreach (FTPItem item in itens)
            {
                if (item.Tipo_Tipado == FTPItem.eTipo.Arquivo)
                {
                    // Collection keys are looked up in uppercase without dots, e.g. ".pdf" is
                    // looked up as "PDF". Extensions with no entry fall back to the "DESCONHECIDO"
                    // entry.
                    var indice = oSvg_File_Types.Keys.ToList().IndexOf(item.Extensao.ToUpper().Replace(".", string.Empty));

                    if (indice < 0)
                        indice = oSvg_File_Types.Keys.ToList().IndexOf("DESCONHECIDO");

                    // The dictionary caches the 20x20 PNG bytes per uppercase extension, so each
                    // extension is rendered once per call and identical items share one byte
                    // array.
                    if (!dic.ContainsKey(item.Extensao.ToUpper()))
                        dic.Add(item.Extensao.ToUpper(), oSvg_File_Types.GetImage(indice, new System.Drawing.Size(20, 20)).Converter(System.Drawing.Imaging.ImageFormat.Png));

                    item.Icone = dic[item.Extensao.ToUpper()];
                }
                else if (item.Tipo_Tipado == FTPItem.eTipo.Diretorio ||
                         item.Tipo_Tipado == FTPItem.eTipo.Diretorio_Anterior)
                {
                    // Folder and parent entries get the same closed-folder image, converted to PNG
                    // again for each item.
                    System.Drawing.Image icone_Pasta = Icones_16.Pasta_Fechada;

                    item.Icone = icone_Pasta.Converter(System.Drawing.Imaging.ImageFormat.Png);
                }
            }
        }
    }
}
