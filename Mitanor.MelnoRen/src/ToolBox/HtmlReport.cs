using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Text;
using System.IO;
using Mitanor.MelnoRen.Interfaces;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.Ressources;

namespace Mitanor.MelnoRen.ToolBox
{
  /// <summary>
  /// Classe de construction d'un rapport Html au format Html 1.1
  /// </summary>
  public abstract class HtmlReport : IDisposable, IHtmlReport
  {
    #region ========== Constantes ==========

    /// <summary>
    /// Déclaration de document Internet
    /// </summary>
    protected const string DOCTYPE = @"<!DOCTYPE html PUBLIC ""-//W3C//DTD XHTML 1.1//EN"" ""http://www.w3.org/TR/xhtml11/DTD/xhtml11.dtd"">";
    /// <summary>
    /// Meta tag de donnée du document
    /// </summary>
    protected const string META      = "<meta http-equiv=\"Content-Type\" content=\"text/html; charset=iso-8859-1\" />";
    /// <summary>
    /// Emplacement de la feuille de style du rapport HTML
    /// </summary>
    protected const string CSS       = "file:///{0}\\resources\\log.css";
    /// <summary>
    /// Attribut HTML de la largeur des colonnes d'un tableau
    /// </summary>
    public  const string COLUMN_WIDTH_PERCENT = "30%";

    #endregion

    #region ========== Attributs ==========

    /// <summary>
    /// Contenu HTML de la page
    /// </summary>
    protected StringBuilder htmlContent;
    /// <summary>
    /// Gestionnaire de ressources
    /// </summary>
    protected PaseoRessourcesManager resMgr;
    /// <summary>
    /// Fichiers temporaires créés pour les images
    /// </summary>
    private List<string> tempFilePaths;

    #endregion

    /// <summary>
    /// Construit le rapport
    /// </summary>
    public abstract void BuildReport();

    #region ========== Constructeurs ==========

    /// <summary>
    /// Constructeur qui prépare un contenu HTML vierge
    /// </summary>
    public HtmlReport() : this(new StringBuilder()) { }

    /// <summary>
    /// Constructeur qui prépare un contenu HTML initialisé avec le contenu passé en paramètre
    /// </summary>
    /// <param name="partialContent">Contenu initial</param>
    public HtmlReport(StringBuilder partialContent)
    {
      tempFilePaths = new List<string>();
      // The caller's builder is kept as is, so everything appended here is also visible through
      // the caller's reference.
      htmlContent = partialContent;
      // Each report gets its own resource manager, which Dispose releases by clearing the
      // reference.
      resMgr = new PaseoRessourcesManager();
    }

    /// <summary>
    /// Dispose does not suppress finalization, so this can run after an explicit Dispose. The
    /// second call finds the list already cleared and deletes nothing.
    /// </summary>
    ~HtmlReport()
    {
      Dispose();
    }
    #endregion
    /// <summary>
    /// Contenu HTML courant
    /// </summary>
    public StringBuilder HtmlContent
    {
      // This returns the live builder, not a copy. Callers that keep it will not see content
      // written after Clear, which swaps in a new builder.
      get { return this.htmlContent; }
    }

    /// <summary>
    /// Méthode qui nettoie la vue courante
    /// </summary>
    public void Clear()
    {
      // Temp image files are not touched here and stay listed until Dispose.
      htmlContent = new StringBuilder();
    }

    #region ========== Méthodes IHtmlReport ==========

    /// <summary>
    /// Ajoute une liste à puce HTML à partir d'une liste de Log
    /// </summary>
    /// <param name="id">ID HTML de la liste à puce</param>
    /// <param name="items">Liste de Log</param>
    public void AddBulletList(string id, ArrayList items)
    {
      htmlContent.AppendFormat(@"<ul id=""{0}"">{1}", id, Environment.NewLine);
      // Each element is cast to LogItem. Any other type throws InvalidCastException, and a null
      // element throws when Message is read.
      foreach (LogItem item in items)
      {
        htmlContent.AppendFormat(@"<li>{0}</li>{1}", item.Message, Environment.NewLine);
      }
      htmlContent.AppendLine(@"</ul>");
    }

    /// <summary>
    /// Ajoute une liste à puce HTML à partir d'une liste de string sans ID
    /// </summary>
    /// <param name="items">Liste de chaînes de caractères</param>
    public void AddBulletList(List<string> items)
    {
      htmlContent.AppendLine(@"<ul>");
      foreach (string item in items)
      {
        htmlContent.AppendFormat(@"<li>{0}{1}", item, Environment.NewLine);
      }
      htmlContent.AppendLine(@"</ul>");
    }
    /// <summary>
    /// Ajoute un saut en ligne HTML
    /// </summary>
    public void AddBreak()
    {
      htmlContent.AppendLine("<br>");
    }

    /// <summary>
    /// Ajoute la déclaration de document HTML
    /// </summary>
    public void AddDocType()
    {
      htmlContent.AppendLine(DOCTYPE);
    }

    /// <summary>
    /// Ajoute un texte mis en forme à partir du style choisi et des valeurs en paramètre
    /// </summary>
    /// <param name="style">Style du texte</param>
    /// <param name="text">Valeur du texte</param>
    public void AddFormatedText(HtmlTextStyle style, string text)
    {
      // An empty class means no class attribute is written.
      AddFormatedText(style, text, string.Empty);
    }

    /// <summary>
    /// Ajoute un texte mis en forme à partir du style et du style de feuille de style choisi et des valeurs en paramètre
    /// </summary>
    /// <param name="style">Style du texte</param>
    /// <param name="text">Valeur du texte</param>
    /// <param name="cssClass">Classe du style de feuille de style à appliquer</param>
    public void AddFormatedText(HtmlTextStyle style, string text, string cssClass)
    {
      htmlContent.Append(GetFormatedText(style, text, cssClass));
    }

    /// <summary>
    /// Retourne le texte mis en forme
    /// </summary>
    /// <param name="style">Style du texte</param>
    /// <param name="text">Valeur du texte</param>
    /// <param name="cssClass">Classe du style de feuille de style à appliquer</param>
    public string GetFormatedText(HtmlTextStyle style, string text, string cssClass)
    {
      string res = string.Empty;
      switch (style)
      {
        case HtmlTextStyle.H1:
        case HtmlTextStyle.H2:
        case HtmlTextStyle.H3:
        case HtmlTextStyle.H4:
          // The comparison is against string.Empty only, so a null class is treated like a real
          // one and yields class="".
          if (cssClass != string.Empty)
          {
            // The enum name lowercased is the tag name, for example H2 gives "h2".
            res = string.Format(@"<{0} class=""{1}"">{2}</{0}>{3}", style.ToString().ToLower(), cssClass, text, Environment.NewLine);
          }
          else
          {
            res = string.Format(@"<{0}>{1}</{0}>{2}", style.ToString().ToLower(), text, Environment.NewLine);
          }
          break;
        case HtmlTextStyle.Simple:
        // Simple and every other style, None included, render as a paragraph.
        default:
          if (cssClass != string.Empty)
          {
            res = string.Format(@"<p class=""{0}"">{1}</p>{2}", cssClass, text, Environment.NewLine);
          }
          else
          {
            res = string.Format(@"<p>{0}</p>{1}", text, Environment.NewLine);
          }
          break;
      }
      return res;
    }
    /// <summary>
    /// Ajoute une image au document HTML en fonction de l'emplacement source
    /// </summary>
    /// <param name="sourceFileName">Emplacement de l'image source</param>
    /// <param name="height">Hauteur de l'image</param>
    /// <param name="width">Largeur de l'image</param>
    public void AddImage(string sourceFileName, int height, int width)
    {
      htmlContent.AppendFormat(@"<img src=""{0}"" width=""{1}"" height=""{2}"" />{3}", sourceFileName, width, height, Environment.NewLine);
    }

    /// <summary>
    /// Ajoute une image au document HTML en fonction de l'emplacement source
    /// </summary>
    /// <param name="sourceFileName">Emplacement de l'image source</param>
    public void AddImage(string sourceFileName)
    {
      htmlContent.AppendFormat(@"<img src=""{0}""/>{1}", sourceFileName, Environment.NewLine);
    }

    /// <summary>
    /// Ajoute un texte avec une image en même temps
    /// </summary>
    /// <param name="text">Texte encapsulé</param>
    /// <param name="img">Image à inclure</param>
    /// <param name="align">Alignement du texte par rapport à l'image</param>
    /// <param name="alt">Alternative de l'image</param>
    public void AddTextWithImage(string text, Image img, HtmlImageAlignment align, string alt)
    {
      // Path.GetTempFileName already creates an empty file and returns its full path, so Combine
      // with an absolute second argument returns that path unchanged.
      string tempFileName = Path.Combine(Path.GetTempPath(), Path.GetTempFileName());
      if (img != null)
      {
        img.Save(tempFileName);
        // Dispose deletes only the paths recorded here.
        tempFilePaths.Add(tempFileName);
      }
      // The src is the local temp path, so the page shows the image only while the report is
      // undisposed.
      string imgHtmlText = string.Format(@"<img src=""{0}"" alt=""{1}"" align=""{2}""/>{3}", tempFileName, alt, align.ToString().ToLower(), Environment.NewLine);
      // The text is used as a format string. A "{0}" in it marks where the image tag goes, and any
      // other brace must be doubled, or string.Format throws FormatException. Without "{0}" the
      // image tag is dropped.
      string resText = string.Format(GetFormatedText(HtmlTextStyle.Simple, text, string.Empty), imgHtmlText);
      htmlContent.Append(resText);
    }

    /// <summary>
    /// Ajoute un lien au document HTML en fonction de l'emplacement source
    /// </summary>
    /// <param name="style">Style HTML du lien</param>
    /// <param name="href">Propriété HTML href du lien</param>
    /// <param name="id">Propriété HTML id du lien</param>
    /// <param name="cssClass">Propriété HTML style du lien</param>
    /// <param name="jsMethod">Méthode JavaScript onclick déclenché lors du click dans le lien</param>
    /// <param name="text">Texte affiché dans le lien</param>
    public void AddLink(HtmlTextStyle style, string href, string id, string cssClass, string jsMethod, string text)
    {
      // Styles other than None, Simple and H1 to H3 (H4 included) append nothing.
      switch (style)
      {
        case HtmlTextStyle.None:
          // The None variant drops id and onclick and opens the link in a new window.
          htmlContent.AppendFormat(@"<a href=""{0}"" class=""{1}"" target=""_blank"">{2}</a>{3}", href, cssClass, text, Environment.NewLine);
          break;
        case HtmlTextStyle.Simple:
          // jsMethod is written into onclick as given, for example "changeId('lbl1','div1')" to
          // toggle a div built by StartDiv.
          htmlContent.AppendFormat(@"<a href=""{0}"" id=""{1}"" class=""{2}"" onclick=""{3}"">{4}</a>{5}", href, id, cssClass, jsMethod, text, Environment.NewLine);
          break;
        case HtmlTextStyle.H1:
        case HtmlTextStyle.H2:
        case HtmlTextStyle.H3:
          htmlContent.AppendFormat(@"<{0}><a href=""{1}"" id=""{2}"" class=""{3}"" onclick=""{4}"">{5}</a></{0}>{6}", style.ToString().ToLower(), href, id, cssClass, jsMethod, text, Environment.NewLine);
          break;
        default:
          break;
      }
    }

    /// <summary>
    /// Ajoute un lien au document HTML en fonction de l'emplacement source
    /// </summary>
    /// <param name="style">Style HTML du lien</param>
    /// <param name="id">Propriété HTML id du lien</param>
    /// <param name="cssClass">Propriété HTML style du lien</param>
    /// <param name="jsMethod">Méthode JavaScript onclick déclenché lors du click dans le lien</param>
    /// <param name="text">Texte affiché dans le lien</param>
    public void AddLink(HtmlTextStyle style, string id, string cssClass, string jsMethod, string text)
    {
      // This overload has no href, and styles outside None, Simple and H1 to H3 append nothing.
      switch (style)
      {
        case HtmlTextStyle.None:
          htmlContent.AppendFormat(@"<a id=""{0}"" class=""{1}"" target=""_blank"">{2}</a>{3}", id, cssClass, text, Environment.NewLine);
          break;
        case HtmlTextStyle.Simple:
          htmlContent.AppendFormat(@"<a id=""{0}"" class=""{1}"" onclick=""{2}"">{3}</a>{4}", id, cssClass, jsMethod, text, Environment.NewLine);
          break;
        case HtmlTextStyle.H1:
        case HtmlTextStyle.H2:
        case HtmlTextStyle.H3:
          htmlContent.AppendFormat(@"<{0}><a id=""{1}"" class=""{2}"" onclick=""{3}"">{4}</a></{0}>{5}", style.ToString().ToLower(), id, cssClass, jsMethod, text, Environment.NewLine);
          break;
        default:
          break;
      }
    }
    /// <summary>
    /// Ajoute le tag meta de donnée du document HTML
    /// </summary>
    public void AddMetaData()
    {
      htmlContent.AppendLine(META);
    }

    /// <summary>
    /// Ajoute les méthodes JavaScript utilisées dans le document HTML
    /// </summary>
    public void AddScript()
    {
      htmlContent.AppendLine("<script type=\"text/javascript\">");
      htmlContent.AppendLine("function changeId(label, myid) {");
      // The first three characters of the label are the "[+]" or "[-]" marker. substr(3) keeps the
      // rest, so a label without such a prefix loses its first three characters on the first
      // click.
      htmlContent.AppendLine("var tmp = document.getElementById(label).innerHTML.substr(0, 3);");//+or-
      // Only an inline display of 'block' counts as expanded. An element with no inline display is
      // treated as collapsed, so the first click shows it.
      htmlContent.AppendLine("if (document.getElementById(myid).style.display == 'block') {");
      htmlContent.AppendLine("document.getElementById(label).innerHTML = '[+]'+document.getElementById(label).innerHTML.substr(3);");
      htmlContent.AppendLine("document.getElementById(myid).style.display = 'none';");
      htmlContent.AppendLine("}");
      htmlContent.AppendLine("else {");
      htmlContent.AppendLine("document.getElementById(label).innerHTML = '[-]'+document.getElementById(label).innerHTML.substr(3);");
      htmlContent.AppendLine("document.getElementById(myid).style.display = 'block';");
      htmlContent.AppendLine("}");
      htmlContent.AppendLine("}");
      htmlContent.AppendLine("</script>");
    }

    /// <summary>
    /// Ajoute un séparateur HTML
    /// </summary>
    public void AddSeparator()
    {
      htmlContent.AppendLine("<hr />");
    }

    /// <summary>
    /// Ajoute la déclaration de feuille de style à partir de l'emplacement de la feuille de style
    /// </summary>
    /// <param name="sourceFileName">Emplacement de la feuille de style</param>
    public void AddStyleSheet(string sourceFileName)
    {
      htmlContent.AppendFormat(@"<link href=""{0}"" rel=""stylesheet"" type=""text/css"" />{1}", sourceFileName, Environment.NewLine);
    }

    /// <summary>
    /// Ajoute la déclaration de cellule de tableau simple
    /// </summary>
    /// <param name="text">Texte affiché</param>
    public void AddTableCell(string text)
    {
      AddTableCell(text, TableStyleOption.None, string.Empty);
    }

    /// <summary>
    /// Ajoute la déclaration de cellule de tableau au style souhaité
    /// </summary>
    /// <param name="text">Texte affiché</param>
    /// <param name="style">Style du tableau</param>
    /// <param name="optionalParameter">Paramètre optionnel</param>
    public void AddTableCell(string text, TableStyleOption style, string optionalParameter)
    {
      // The format arguments are text, newline, then optionalParameter, so {2} holds the attribute
      // value. For example, AddTableCell("x", SetColumnWidth, COLUMN_WIDTH_PERCENT) gives <td
      // width="30%">x</td>.
      switch (style)
      {
        case TableStyleOption.None:
          htmlContent.AppendFormat(@"<td>{0}</td>{1}", text, Environment.NewLine);
          break;
        case TableStyleOption.SetColumnWidth:
          htmlContent.AppendFormat(@"<td width=""{2}"">{0}</td>{1}", text, Environment.NewLine, optionalParameter);
          break;
        case TableStyleOption.ColSpan:
          // optionalParameter is the number of columns spanned, written as text, for example "2".
          htmlContent.AppendFormat(@"<td colspan=""{2}"" class=""line"">{0}</td>{1}", text, Environment.NewLine, optionalParameter);
          break;
        case TableStyleOption.RowSpan:
          htmlContent.AppendFormat(@"<td rowspan=""{2}"" class=""line"">{0}</td>{1}", text, Environment.NewLine, optionalParameter);
          break;
        case TableStyleOption.Class:
          htmlContent.AppendFormat(@"<td class=""{2}"">{0}</td>{1}", text, Environment.NewLine, optionalParameter);
          break;
        // An unknown option appends no cell at all, which shifts later cells in the row.
        default:
          break;
      }
    }

    /// <summary>
    /// Ajoute l'élément HTML title
    /// </summary>
    /// <param name="title">Titre de la page</param>
    public void AddTitle(string title)
    {
      htmlContent.AppendFormat("<title>{0}</title>{1}", title, Environment.NewLine);
    }

    /// <summary>
    /// Ajoute la déclaration d'élément HTML de type body
    /// </summary>
    public void StartBody()
    {
      htmlContent.AppendFormat(@"<body>{0}", Environment.NewLine);
    }

    /// <summary>
    /// Ajoute la déclaration d'élément HTML de type body avec sa propriété JavaScript onload
    /// </summary>
    /// <param name="jsLoadMethod">Méthode JavaScript à exécuter lors du chargement du document HTML</param>
    public void StartBody(string jsLoadMethod)
    {
      // jsLoadMethod is placed inside a double-quoted attribute, so it must use single quotes
      // internally.
      htmlContent.AppendFormat(@"<body onload=""{0}"">{1}", jsLoadMethod, Environment.NewLine);
    }

    /// <summary>
    /// Ajoute la déclaration d'élément HTML de type DIV
    /// </summary>
    /// <param name="id">Identifiant HTML de l'élément</param>
    public void StartDiv(string id)
    {
      htmlContent.AppendFormat(@"<div id=""{0}"">{1}", id, Environment.NewLine);
    }

    /// <summary>
    /// Ajoute la déclaration d'élément HTML de type DIV avec ses propriétés de style optionnelles
    /// </summary>
    /// <param name="id">Identifiant HTML de l'élément</param>
    /// <param name="optionalStyle">Style de l'élément</param>
    public void StartDiv(string id, string optionalStyle)
    {
      // optionalStyle is inserted verbatim as attribute text. For example, StartDiv("d1",
      // "style=\"display:none\"") gives <div id="d1" style="display:none">, which changeId later
      // toggles.
      htmlContent.AppendFormat(@"<div id=""{0}"" {1}>{2}", id, optionalStyle, Environment.NewLine);
    }

    /// <summary>
    /// Ajoute la déclaration de document HTML
    /// </summary>
    public void StartDocument()
    {
      htmlContent.AppendLine(@"<html xmlns=""http://www.w3.org/1999/xhtml"">");
    }

    /// <summary>
    /// Ajoute la déclaration d'en-tête HTML
    /// </summary>
    public void StartHeader()
    {
      htmlContent.AppendLine(@"<head>");
    }

    /// <summary>
    /// Ajoute la déclaration de tableau HTML
    /// </summary>
    /// <param name="spacing">Espacement entre les cellules</param>
    /// <param name="padding">Ajustement des cellules par rapport à leur contenu</param>
    public void StartTable(int spacing, int padding)
    {
      htmlContent.AppendFormat(@"<table cellspacing=""{0}"" cellpadding=""{1}"">{2}", spacing, padding, Environment.NewLine);
    }

    /// <summary>
    /// Ajoute la déclaration de ligne de tableau HTML
    /// </summary>
    public void StartTableLine()
    {
      htmlContent.AppendLine(@"<tr>");
    }

    /// <summary>
    /// Ajoute la déclaration de ligne de tableau HTML avec style
    /// </summary>
    /// <param name="cssClass">Classe CSS de la ligne</param>
    public void StartTableLine(string cssClass)
    {
      // Only null falls back to the plain row. An empty string still produces class="".
      if (cssClass == null)
      {
        StartTableLine();
      }
      else
      {
        htmlContent.AppendFormat(@"<tr class=""{0}"">{1}", cssClass, Environment.NewLine);
      }
    }

    /// <summary>
    /// Ajoute la déclaration de cellule de tableau HTML
    /// </summary>
    public void StartTableCell()
    {
      htmlContent.AppendLine(@"<td>");
    }

    /// <summary>
    /// Ajoute la déclaration de paragraphe HTML
    /// </summary>
    public void StartParagraph()
    {
      htmlContent.AppendLine(@"<p>");
    }

    /// <summary>
    /// Ajoute la déclaration de fermeture de body HTML
    /// </summary>
    public void CloseBody()
    {
      htmlContent.AppendLine(@"</body>");
    }

    /// <summary>
    /// Ajoute la déclaration de fermeture de DIV HTML
    /// </summary>
    public void CloseDiv()
    {
      htmlContent.AppendLine(@"</div>");
    }

    /// <summary>
    /// Ajoute la déclaration de fermeture de document HTML
    /// </summary>
    public void CloseDocument()
    {
      htmlContent.AppendLine(@"</html>");
    }

    /// <summary>
    /// Ajoute la déclaration de fermeture de d'en-tête HTML
    /// </summary>
    public void CloseHeader()
    {
      htmlContent.AppendLine(@"</head>");
    }

    /// <summary>
    /// Ajoute la déclaration de fermeture de tableau HTML
    /// </summary>
    public void CloseTable()
    {
      htmlContent.AppendLine(@"</table>");
    }

    /// <summary>
    /// Ajoute la déclaration de fermeture de ligne de tableau HTML
    /// </summary>
    public void CloseTableLine()
    {
      htmlContent.AppendLine(@"</tr>");
    }

    /// <summary>
    /// Ajoute la déclaration de fermeture de cellule de tableau HTML
    /// </summary>
    public void CloseTableCell()
    {
      htmlContent.AppendLine(@"</td>");
    }

    /// <summary>
    /// Ajoute la déclaration de fermeture de paragraphe HTML
    /// </summary>
    public void CloseParagraph()
    {
      htmlContent.AppendLine(@"</p>");
    }

    #endregion

    #region ========== Méthodes Protected ==========
    /// <summary>
    /// Retourne le style de ligne en prenant en compte le style précédent
    /// </summary>
    /// <param name="colorized">Style précédent</param>
    /// <returns>Style courant</returns>
    protected string GetNextColorized(ref bool colorized)
    {
      // The flag flips on every call. Starting from false, the calls return "clr", null, "clr",
      // and so on. The null result makes StartTableLine(null) emit a plain <tr>, so rows
      // alternate.
      colorized = !colorized;
      if (!colorized)
      {
        return null;
      }
      else
      {
        return "clr";
      }
    }
    #endregion

    #region IDisposable Members

    /// <summary>
    /// Ferme les ressources utilisées
    /// </summary>
    public void Dispose()
    {
      // After Dispose the content builder is null, so any further Add, Start or Close call throws
      // NullReferenceException.
      try
      {
        // An exception on one file ends the loop. The files after it stay on disk, because finally
        // clears the list anyway.
        foreach (string tempPath in tempFilePaths)
        {
          if (System.IO.File.Exists(tempPath))
          {
            System.IO.File.Delete(tempPath);
          }
        }
      }
      catch (Exception ex)
      {
        // Delete errors are only written to the console, so Dispose never throws because of a
        // file.
        Console.WriteLine(ex.Message);
      }
      finally
      {
        htmlContent = null;
        resMgr = null;

        tempFilePaths.Clear();
      }
    }

    #endregion
  }
}
