/*
 * Defines a hierarchy of application exceptions that each carry a numeric error code, a localized
 * message taken from the resource manager, an optional detailed message and a level. Every
 * constructor first runs the base chain down to PaseoException, which creates RessMgr and sets the
 * generic code 100 and the generic message. Each subclass body then overwrites PaseoErrorNumber
 * and LocalizedMessage, so the most derived assignment wins. Message is overridden to return
 * LocalizedMessage. Codes are grouped by hundreds: 100s generic, 200s invalid input, 300s missing
 * elements, 400s network, 500s type, 600s format, 700s syntax and 800 execution.
 * MissingEntryException is abstract, so its 300 is always replaced by a subclass code (310, 330,
 * 340 or 350).
 */
using System;
using System.Reflection;

using Mitanor.MelnoRen.PaseoObjects;

namespace Mitanor.MelnoRen.Exceptions
{
    #region [ PASEO EXCEPTION CLASSES ]
    // ************************************** [ GENERIC ERROR ] **************************************
    /// <summary>
    /// Classe exception de niveau 1 (générique)
    /// </summary>
    public class PaseoException : ApplicationException
    {
        #region [ COMMON CONSTANTES ]
        /// <summary>
        /// Constante représentant une erreur générique inconnue
        /// </summary>
        protected const int ERROR_GENERIC = 100;
        /// <summary>
        /// Constante représentant une référence nulle
        /// </summary>
        protected const int ERROR_NULL_REFERENCE = 110;
        /// <summary>
        /// Constante représentant un lien multiple
        /// </summary>
        protected const int ERROR_MULTIPLE_LINK = 120;

        /// <summary>
        /// Constante représentant une erreur MD5
        /// </summary>
        protected const int ERROR_MD5_SIGNATURE = 130;

        // *****************************************************************************************
        // ********************************[ INVALID entry ERROR ] ********************************
        /// <summary>
        /// Constante représentant une entrée non valide
        /// </summary>
        protected const int ERROR_INVALID_ENTRY = 200;
        /// <summary>
        /// Constante représentant une adresse IP non valide
        /// </summary>
        protected const int ERROR_INVALID_IP = 210;
        /// <summary>
        /// Constante représentant un nom non valide
        /// </summary>
        protected const int ERROR_INVALID_NAME = 220;
        /// <summary>
        /// Constante représentant une valeur non valide
        /// </summary>
        protected const int ERROR_INVALID_VALUE = 230;
        /// <summary>
        /// Constante représentant un type de donnée non valide
        /// </summary>
        protected const int ERROR_INVALID_TYPE = 240;

        /// <summary>
        /// Constante représentant un opérateur de variables non valide
        /// </summary>
        protected const int ERROR_INVALID_OPERATOR = 250;
        /// <summary>
        /// Constante représentant une expression non valide
        /// </summary>
        protected const int ERROR_INVALID_EXPRESSION = 260;
        /// <summary>
        /// Constante représentant une fonction non valide
        /// </summary>
        protected const int ERROR_INVALID_FUNCTION = 270;

        /// <summary>
        /// Constante représentant une erreur d'assertion de valeur
        /// </summary>
        protected const int ERROR_INVALID_RESULT = 280;

        // ********************************[ MISSING entry ERROR ] ********************************
        /// <summary>
        /// Constante représentant un élément manquant
        /// </summary>
        protected const int ERROR_MISSING_ENTRY = 300;
        /// <summary>
        /// Constante représentant un paramètre manquant
        /// </summary>
        protected const int ERROR_MISSING_PARAMETER = 310;
        /// <summary>
        /// Constante représentant un corps de donnée manquant
        /// </summary>
        protected const int ERROR_MISSING_BODY = 320;
        /// <summary>
        /// Constante représentant un entête manquant
        /// </summary>
        protected const int ERROR_MISSING_HEADER = 330;
        /// <summary>
        /// Constante représentant un pied de page manquant
        /// </summary>
        protected const int ERROR_MISSING_FOOTER = 340;
        /// <summary>
        /// Constante représentant une variable manquante
        /// </summary>
        protected const int ERROR_MISSING_VARIABLE = 350;

        // ********************************[ NETWORK ERROR ] **************************************
        /// <summary>
        /// Constante représentant une erreur réseau
        /// </summary>
        protected const int ERROR_NETWORK = 400;
        /// <summary>
        /// Constante représentant une erreur de résolution de DNS
        /// </summary>
        protected const int ERROR_DOMAIN_NOT_FOUND = 410;

        // ********************************[ TYPE MISMATCH ERROR ] **************************************
        /// <summary>
        /// Constante représentant une erreur de type générale
        /// </summary>
        protected const int ERROR_TYPE_MISMATCH = 500;
        /// <summary>
        /// Constante représentant une erreur de type des variables
        /// </summary>
        protected const int ERROR_VARIABLE_TYPE_MISMATCH = 510;

        // ********************************[ BAD FORMAT ERROR ] **************************************
        /// <summary>
        /// Constante représentant une erreur de format de scénario (générale)
        /// </summary>
        protected const int ERROR_BAD_FORMAT = 600;
        /// <summary>
        /// Constante représentant une erreur de format de scénario version 6
        /// </summary>
        protected const int ERROR_XMLV6_BAD_FORMAT = 610;

		// ********************************[ SYNTAX ERROR ] **************************************
        /// <summary>
        /// Constante représentant une erreur de syntaxe sur une expression
        /// </summary>
        protected const int ERROR_SYNTAX_INVALID = 700;
		/// <summary>
		/// Constante représentant une erreur d'imbrication de parenthèses
		/// </summary>
        protected const int ERROR_NUMBER_BRACKETS = 710;

        // ********************************[ EXECUTION ERROR ] **************************************
        /// <summary>
        /// Constante représentant une erreur d'initialisation
        /// </summary>
        protected const int ERROR_INITIALIZE_FAILED = 800;
        #endregion

        #region [IMAGES INDEXES CONSTANTS]
        /// <summary>
        /// Constante représentant une icône d'information
        /// </summary>
        protected const int IMG_INFO = 0;
        /// <summary>
        /// Constante représentant une icône d'avertissement
        /// </summary>
        protected const int IMG_WARNING = 1;
        /// <summary>
        /// Constante représentant une icône d'erreur
        /// </summary>
        protected const int IMG_ERROR = 2;
        #endregion

        #region [PRIVATES VARIABLES]
        /// <summary>
        /// Code erreur PaseoObjects
        /// </summary>
        private int paseoErrorNumber;	
        /// <summary>
        /// Message d'erreur traduit
        /// </summary>
        private string localizedMessage;		
        /// <summary>
        /// Message détaillé
        /// </summary>
        private string detailedMessage;		

		/// <summary>
		/// Niveau de l'erreur
		/// </summary>
		private int level;			
		#endregion

        #region [RESSOURCES MGR]
        /// <summary>
        /// Gestionnaire des ressources Paseo
        /// </summary>
        protected Mitanor.MelnoRen.Ressources.PaseoRessourcesManager  RessMgr;
        #endregion

        #region [PUBLIC PROPERTIES]
        /// <summary>
        /// Accéder ou fixer le code erreur PaseoObjects
        /// </summary>
        public int PaseoErrorNumber 
        {
            // Returns the code left by the last constructor body in the chain. For example,
            // InvalidResultException runs PaseoException (100), then InvalidEntryException (200),
            // then its own body (280), so callers read 280.
            get
            {
                // Final codes per type: FormulaSyntaxException, RuleException, SymbolException and
                // FormulaPrivatePropertyException give 700; BracketNumberException gives 710;
                // DatabaseDriverException gives -1; SignatureException 130; NullObjectException
                // 110; InitializeFailedException 800; TypeMismatchException 500;
                // VariableTypeMismatchException gives 500 from its single-string constructor and
                // 510 from the others; MissingVariableException 350; XmlV6FormatException 610.
                return paseoErrorNumber;
            }
            set {
                // Subclass constructors write the code through this setter because the backing
                // field is private to PaseoException. It stays public, so a catcher can also
                // change the code after construction.
                paseoErrorNumber = value;
            }
        }

		/// <summary>
		/// Accéder ou fixer le message d'erreur traduit
		/// </summary>
        public string LocalizedMessage
        {
            // Message returns the same field, so both properties always report the same text.
            get
            {
                // Holds the text formatted by the most derived constructor. For example,
                // FormulaSyntaxException("a+") formats the Exceptions.Syntax.Formula resource with
                // "a+" as {0}. TypeMismatchException() formats PaseoCustomType.All.ToString() as
                // {0}. MissingVariableException passes the variable name as {0} and the scenario
                // name as {1}, the reverse of its parameter order. The Variable-taking
                // constructors of VariableTypeMismatchException read v1.Type (and v2.Type), so a
                // null variable throws NullReferenceException while the exception is being built.
                return localizedMessage;
            }
            set
            {
                // Writing here also changes Message, since Message reads this field.
                // DatabaseDriverException stores its caller's text here verbatim instead of a
                // resource text.
                localizedMessage = value;
            }
        }

		/// <summary>
		/// Accéder ou fixer le message d'erreur détaillé
		/// </summary>
        public string DetailedMessage 
        {
            // Only PaseoException(Exception) fills this, with the wrapped exception's Message.
            // Every other constructor leaves it null.
            get
            {
                return detailedMessage;
            } 
            set
            {
                // Setting it later leaves LocalizedMessage and Message unchanged.
                detailedMessage = value;
            }
        }

        /// <summary>
        /// Accéder ou fixer le niveau de l'erreur
        /// </summary>
        public int Level
        {
            get
            {
                // The constructors set 0 through the default constructor and 2 when wrapping
                // another exception. No subclass body changes it.
                return level;
            }
            set {
                // A thrower can adjust the level after construction; nothing else in this
                // hierarchy reads it.
                level = value;
            }
        }

        /// <summary>
        /// Accéder au message d'erreur traduit
        /// </summary>
		public override string Message
		{
			get
			{
				// Replaces the text given to the ApplicationException base. After
				// PaseoException(Exception), the wrapped exception's original text therefore stays
				// reachable only through DetailedMessage and InnerException, not through Message.
				return localizedMessage;
			}
		}
		#endregion

        #region [CONSTRUCTORS]
        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public PaseoException()
        {
            // Every subclass reaches this constructor, either explicitly or implicitly. RessMgr is
            // therefore always assigned before any subclass body reads it.
            RessMgr = new Ressources.PaseoRessourcesManager();
            // Generic default code. Subclass bodies overwrite it after this constructor returns.
            paseoErrorNumber = ERROR_GENERIC;
            // Every exception built through this constructor starts at level 0.
            level = 0;
            // RessMgr was just assigned from a new expression, which never yields null, so this
            // branch always runs. It sets the generic message that subclasses may then replace.
            if (RessMgr != null)
                localizedMessage = RessMgr.GetRessource("Exceptions.Generic");
        }
        
        /// <summary>
        /// Constructeur surchargé
        /// </summary>
        /// <param name="ex">Exception dont on veut traduire le message</param>
        public PaseoException(Exception ex) : base (ex.Message, ex)
        {
            // The base call reads ex.Message before this body runs, so a null ex raises
            // NullReferenceException instead of producing a PaseoException.
            RessMgr = new Ressources.PaseoRessourcesManager();
            // Wrapped exceptions keep the generic code 100 and the generic localized message; the
            // original text goes to DetailedMessage instead.
            paseoErrorNumber = ERROR_GENERIC;
            if (RessMgr != null)
                localizedMessage = RessMgr.GetRessource("Exceptions.Generic");
            // Message d'erreur détaillé
            DetailedMessage = ex.Message;
            // Set to 2 here, against 0 in the default constructor, so Level tells apart instances
            // built by wrapping another exception.
            level = 2;
            // Source
            this.Source = ex.Source;
        }
        #endregion
    }

	#region [ PASEO EXCEPTIONS ]
    // **************************** [ INPUT DATA ] *********************************
    /// <summary>
    /// Classe exception de niveau 2 (syntaxe des données)
    /// </summary>
    public class FormulaSyntaxException : PaseoException
    {
        #region [PRIVATES VARIABLES]
        /// <summary>
        /// Expression de calcul
        /// </summary>
        private string expression;
        #endregion

        #region [PUBLIC PROPERTIES]
        /// <summary>
        /// Accéder ou fixer l'expression de calcul
        /// </summary>
        public string Expression
        {
            // Holds the expression passed to either constructor. BracketNumberException passes
            // string.Empty, so it reads back as an empty string there. RuleException and
            // SymbolException pass their argument through unchanged.
            get
            {
                // The two-argument constructor formats Exceptions.Syntax.MissingElement with the
                // expression as {0} and the missing element as {1}. The element is kept only
                // inside that message, in no property.
                return expression;
            }
            set
            {
                // Changing the expression later does not rebuild LocalizedMessage, which was
                // formatted once in the constructor.
                expression = value;
            }
        }
        #endregion

        #region [CONSTRUCTOR]
        /// <summary>
        /// Constructeur avec valorisation d'une expression
        /// </summary>
        /// <param name="expression">Expression de calcul</param>
        public FormulaSyntaxException(string expression)
        {
            // Numéro d'erreur
            PaseoErrorNumber = ERROR_SYNTAX_INVALID;
            // Expression
            this.expression = expression;
            // Message d'erreur
            if (RessMgr != null)
                LocalizedMessage = string.Format(RessMgr.GetRessource("Exceptions.Syntax.Formula"), this.expression);
        }

        /// <summary>
        /// Constructeur avec valorisation d'une expression et d'un élément introuvable
        /// </summary>
        /// <param name="expression">Expression de calcul</param>
        /// <param name="element">Elément introuvable</param>
        public FormulaSyntaxException(string expression, string element)
        {
            // Numéro d'erreur
            PaseoErrorNumber = ERROR_SYNTAX_INVALID;
            // Expression
            this.expression = expression;
            // Message d'erreur
            if (RessMgr != null)
                LocalizedMessage = string.Format(RessMgr.GetRessource("Exceptions.Syntax.MissingElement"), this.expression, element);
        }
        #endregion
    }

	/// <summary>
	/// Classe de type exception représentant un excédant ou un défaut de parenthèses
	/// </summary>
	public class BracketNumberException : FormulaSyntaxException
	{
		#region [PRIVATES MEMBERS]
		/// <summary>
		/// Delta du nombre de parenthèses 
		/// </summary>
		private int deltaBracketsNumber;
		#endregion

		#region [PUBLIC PROPERTIES]
		/// <summary>
		/// Accéder ou fixer le delta du nombre de parenthèses
		/// </summary>
		public int DeltaBracketsNumber 
		{
			// Keeps the signed delta given to the constructor; the default constructor passes 0.
			get
			{
				return deltaBracketsNumber;
			} 
			set
			{
				// Changing the delta afterwards does not recompute LocalizedMessage, which was
				// chosen once from the sign during construction.
				deltaBracketsNumber = value;
			}
		}		
		#endregion

		#region [CONSTRUCTORS]
		/// <summary>
		/// Constructeur par défaut
		/// </summary>
		public BracketNumberException()
			: this (0)
		{
		}

        /// <summary>
        /// Constructeur avec valorisation
        /// </summary>
        /// <param name="deltaBracketsNumber">Delta du nombre de parenthèses</param>
        public BracketNumberException(int deltaBracketsNumber)
            : base(string.Empty)
        {
            // The FormulaSyntaxException base, called with string.Empty, has already stored 700
            // and a formula message. Both are replaced here, and the code becomes 710.
            this.PaseoErrorNumber = ERROR_NUMBER_BRACKETS;
            // Stored before the message is chosen, although the branch below reads the parameter
            // directly rather than this field.
            this.deltaBracketsNumber = deltaBracketsNumber;

			// 	Calcul du message à partir du delta
			if (RessMgr != null)
			{
				// Only the sign matters. A delta of 3 or 1 formats BracketsDetail with "(", a
				// delta of -2 formats it with ")", and 0 uses BracketsSimple with no argument.
				if (deltaBracketsNumber > 0)
					this.LocalizedMessage = string.Format(RessMgr.GetRessource("Exceptions.Syntax.BracketsDetail"), "(");
				else
					if (deltaBracketsNumber < 0)
                    this.LocalizedMessage = string.Format(RessMgr.GetRessource("Exceptions.Syntax.BracketsDetail"), ")");
				else
                    this.LocalizedMessage = RessMgr.GetRessource("Exceptions.Syntax.BracketsSimple");
            }
        }
		#endregion

    }

    // ************************* [ DATABASE ERROR ] ***********************************
    /// <summary>
    /// Classe exception représentant une erreur de base de données
    /// </summary>
    public class DatabaseDriverException : PaseoException
    {
        #region[CONSTRUCTORS]
        /// <summary>
        /// Constructeur avec valorisation du message d'erreur
        /// </summary>
        /// <param name="message">Message d'erreur</param>
        public DatabaseDriverException(string message)
        {
            // Message d'erreur
            PaseoErrorNumber = -1;
            // Code -1 lies outside the hundred-based groups. The caller's message is assigned as
            // is, with no resource lookup or string.Format, so braces in it are never treated as
            // placeholders.
            if (RessMgr!=null)
                LocalizedMessage = message;
        }
        #endregion
    }

	// **************************** [SECURITY ERROR  ] *********************************
    /// <summary>
    /// Classe exception représentant une erreur d'intégrité d'un scénario
    /// </summary>
    public class RuleException : FormulaSyntaxException
    {
        #region [CONSTRUCTORS]
        /// <summary>
        /// Constructeur avec valorisation de l'expression
        /// </summary>
        /// <param name="expression">Expression</param>
        public RuleException(string expression)
            : base(expression)
        {
        }
        #endregion
    } 
    
	/// <summary>
	/// Classe exception représentant une erreur d'exécution d'un scénario
	/// </summary>
    public class SymbolException : FormulaSyntaxException
    {
        #region [CONSTRUCTORS]
        /// <summary>
        /// Constructeur avec valorisation de l'expression
        /// </summary>
        /// <param name="expression">Expression</param>
        public SymbolException(string expression)
            : base(expression)
        {
        }
        #endregion
    }

    // **************************** [EXECUTION ERROR ] *********************************
    /// <summary>
    /// Classe exception représentant une erreur d'initialisation d'un scénario
    /// </summary>
    class InitializeFailedException : PaseoException
    {
        #region [ CONSTRUCTORS ]
        /// <summary>
        /// Constructeur avec valorisation
        /// </summary>
        /// <param name="treatmentName">Nom du traitement en erreur</param>
        public InitializeFailedException(string treatmentName)
        {
            //	Numéro d'erreur
            PaseoErrorNumber = ERROR_INITIALIZE_FAILED;
            // Message d'erreur
            if (RessMgr != null)
                LocalizedMessage = string.Format(RessMgr.GetRessource("Exceptions.Execution.InitializeFailed"), treatmentName);
        }
        #endregion
    }

	// **************************** [FORMULA ERROR ] *********************************
    /// <summary>
    /// Classe exception représentant une erreur d'appel d'une propriété privée dans une formule
    /// </summary>
    public class FormulaPrivatePropertyException : PaseoException
    {
		#region [PRIVATES MEMBERS]
        /// <summary>
        /// Nom de la propriété privée appelée
        /// </summary>
        private string privatePropertyName;
		#endregion

        #region [PUBLIC PROPERTIES]
        /// <summary>
        /// Accéder ou fixer le nom de la propriété privée appelée
        /// </summary>
        public string PrivatePropertyName
        {
            // Holds the same name that the constructor formats as {0} into the
            // Exceptions.Syntax.PrivateProperty text.
            get
            {
                return privatePropertyName;
            }
            set
            {
                // This class derives from PaseoException directly while reusing code 700. A catch
                // clause on FormulaSyntaxException therefore does not catch it, even though the
                // codes match. Setting the name later leaves the message unchanged.
                privatePropertyName = value;
            }
        }
        #endregion

		#region [ CONSTRUCTORS ]
        /// <summary>
        /// Constructeur avec valorisation du nom de la propriété privée
        /// </summary>
        /// <param name="privatePropertyName">Nom de la propriété privée appelée</param>
        public FormulaPrivatePropertyException(string privatePropertyName)
        {
            // Numéro d'erreur
            PaseoErrorNumber = ERROR_SYNTAX_INVALID;
            // Propriété
            this.privatePropertyName = privatePropertyName;
            // Message d'erreur
            if (RessMgr != null)
				LocalizedMessage = string.Format(RessMgr.GetRessource("Exceptions.Syntax.PrivateProperty"), this.privatePropertyName);
        }
		#endregion
    }

	// **************************** [ CRYPTO ERROR ] ***********************************
	/// <summary>
	/// Classe représentant une erreur de signature de scénario
	/// </summary>
	public class SignatureException : PaseoException
	{
		#region [ CONSTRUCTORS ]
		/// <summary>
		/// Constructeur par défaut
		/// </summary>
        public SignatureException()
            : base()
		{
			// Numéro d'erreur
			PaseoErrorNumber = ERROR_MD5_SIGNATURE;         //130
			// Message d'erreur
			if (RessMgr != null)
				LocalizedMessage = RessMgr.GetRessource("Exceptions.Cryptography.Signature");
		}
		#endregion
	}

	// ************************* [ INVALID ERROR] ***********************************
    /// <summary>
    /// Classe exception représentant une erreur d'entrée
    /// </summary>
    public class InvalidEntryException : PaseoException
    {
		#region [ PRIVATES MEMBERS ]
        /// <summary>
        /// Expression de calcul
        /// </summary>
        private string expression;
		#endregion

		#region [ PUBLIC PROPERTIES ]
        /// <summary>
        /// Accéder ou fixer l'expression de calcul
        /// </summary>
        public string Expression
        {
            // Only the string constructor stores a value here. Subclasses built through the
            // default constructor leave it null, including InvalidExpressionException, which
            // formats its argument into the message instead.
            get
            {
                return expression;
            }
            set
            {
                // Subclass bodies run after the default constructor has set 200 and
                // Exceptions.Invalid.Entry, then overwrite both: InvalidResultException 280,
                // InvalidFunctionException 270, InvalidExpressionException 260,
                // InvalidOperatorException 250, InvalidTypeException 240, InvalidValueException
                // 230, InvalidNameException 220, InvalidIPAdressException 210.
                // InvalidTypeException(string) formats its expression into
                // Exceptions.Invalid.ExpressionMemberType without storing it here.
                expression = value;
            }
        }
        #endregion

		#region [ CONSTRUCTORS ]
		/// <summary>
		/// Constructeur par défaut
		/// </summary>
        public InvalidEntryException()
			: base()
		{
			// Numéro d'erreur
			this.PaseoErrorNumber = ERROR_INVALID_ENTRY;
			// Message d'erreur
			if (RessMgr != null)
				this.LocalizedMessage = RessMgr.GetRessource("Exceptions.Invalid.Entry");
		}

		/// <summary>
		/// Constructeur par surcharge avec valorisation de l'expression
		/// </summary>
		public InvalidEntryException(string expression)
			: this()
		{
			// Assigned after this() has finished, so the code stays 200 and the message stays
			// Exceptions.Invalid.Entry; the expression does not appear in the message.
			this.expression = expression;
		}
		#endregion
	}

    /// <summary>
	/// Classe exception représentant une erreur de sortie de résultat booléen
    /// </summary>
    public class InvalidResultException : InvalidEntryException
    {
		#region [ CONSTRUCTORS ]
		/// <summary>
		/// Constructeur par défaut
		/// </summary>
        public InvalidResultException()
			: base()
		{
			// Numéro d'erreur
			PaseoErrorNumber = ERROR_INVALID_RESULT;
			// Message d'erreur
			if (RessMgr != null)
				LocalizedMessage = RessMgr.GetRessource("Exceptions.Invalid.BooleanResult");
		}
		#endregion
    }

    /// <summary>
	/// Classe exception représentant une erreur d'entrée sur une fonction
    /// </summary>
    class InvalidFunctionException : InvalidEntryException
    {
		#region [ CONSTRUCTORS ]
		/// <summary>
		/// Constructeur avec valorisation du nom de la fonction appelée
		/// </summary>
		/// <param name="functionName">Nom de la fonction</param>
        public InvalidFunctionException(string functionName)
        {
			// Numéro d'erreur
			PaseoErrorNumber = ERROR_INVALID_FUNCTION;
			// Message d'erreur
			if (RessMgr != null)
				LocalizedMessage = string.Format(RessMgr.GetRessource("Exceptions.Invalid.Function"), functionName);
		}
		#endregion
    }

	/// <summary>
	/// Classe exception représentant une erreur d'entrée nulle
	/// </summary>
    public class NullObjectException : PaseoException
    {
		#region [ CONSTRUCTORS ]
		/// <summary>
		/// Constructeur avec référence de fonction
		/// </summary>
		/// <param name="throwingFunction">Nom de la fonction ayant lancée l'erreur</param>
        public NullObjectException(string throwingFunction)
        {
			// Numéro d'erreur
			PaseoErrorNumber = ERROR_NULL_REFERENCE;
			// Message d'erreur
			if (RessMgr != null)
				LocalizedMessage = string.Format(RessMgr.GetRessource("Exceptions.Generic.NullReference"), throwingFunction);
        }
		#endregion
    }

	/// <summary>
	/// Classe exception représentant une erreur d'entrée d'une expression
	/// </summary>
	class InvalidExpressionException : InvalidEntryException
	{
		#region [ CONSTRUCTORS ]
		/// <summary>
		/// Constructeur avec valorisation de l'expression erronée
		/// </summary>
		/// <param name="expression">Expression invalide</param>
		public InvalidExpressionException(string expression)
		{
			// Numéro d'erreur
			PaseoErrorNumber = ERROR_INVALID_EXPRESSION;
			// Message d'erreur
			if (RessMgr != null)
				LocalizedMessage = string.Format(RessMgr.GetRessource("Exceptions.Invalid.Expression"), expression);
		}
		#endregion
	}

    /// <summary>
    /// Classe exception représentant une erreur d'opérateur dans une expression booléenne
    /// </summary>
	class InvalidOperatorException : InvalidEntryException
	{
		#region [ CONSTRUCTORS ]
		/// <summary>
		/// Constructeur avec valorisaiton de l'opérateur employé et du ou des type(s) tentant de l'utiliser
		/// </summary>
		/// <param name="Operator">Nom de l'opérateur</param>
		/// <param name="type">Type employé, ou couple de types</param>
		public InvalidOperatorException(string Operator, string type)
		{
			// Numéro d'erreur
			PaseoErrorNumber = ERROR_INVALID_OPERATOR;
			// Message d'erreur
			if (RessMgr != null)
				LocalizedMessage = string.Format(RessMgr.GetRessource("Exceptions.Invalid.Operator"), Operator, type);
		}
		#endregion
	}


	// ******************************** [ TYPE ERROR ] *************************************
    /// <summary>
	/// Classe représentant une erreur de type non vérifié
    /// </summary>
    public class TypeMismatchException : PaseoException
    {
		#region [ CONSTRUCTORS ]
		/// <summary>
		/// Constructeur par défaut: Lance l'erreur avec "All" comme caractéristique de type
		/// </summary>
		public TypeMismatchException()
			: this(PaseoCustomType.All.ToString())
		{ }

		/// <summary>
		/// Constructeur surchargé avec valorisation du type attendu
		/// </summary>
		/// <param name="typeWanted">Type attendu</param>
		public TypeMismatchException(string typeWanted)
			: base()
		{
			// Numéro d'erreur
			PaseoErrorNumber = ERROR_TYPE_MISMATCH;
			// Message d'erreur
			if (RessMgr != null)
				LocalizedMessage = string.Format(RessMgr.GetRessource("Exceptions.TypeMismatch"), typeWanted);
		}
		#endregion
    }

    /// <summary>
	/// Classe exception représentant une erreur de type de variable
    /// </summary>
    public class VariableTypeMismatchException : TypeMismatchException
    {
		#region [ CONSTRUCTORS ]
		/// <summary>
		/// Constructeur avec valorisation du type attendu
		/// </summary>
		/// <param name="memberType">Type attendu</param>
		public VariableTypeMismatchException(string memberType)
			: base(memberType)
		{ }

		/// <summary>
		/// Constructeur avec valorisation de deux variables de types non correspondants
		/// </summary>
		/// <param name="v1">Première variable de type non attendu</param>
		/// <param name="v2">Deuxième variable de type non attendu</param>
		public VariableTypeMismatchException(Variable v1, Variable v2)
			: base()
		{
			// Numéro d'erreur
			PaseoErrorNumber = ERROR_VARIABLE_TYPE_MISMATCH;
			// Message d'erreur
			if (RessMgr != null)
				LocalizedMessage = string.Format(RessMgr.GetRessource("Exceptions.TypeMismatch.Variable"), v1.Type.ToString(), v2.Type.ToString());
		}

		/// <summary>
		/// Constructeur avec valorisation d'une variable et d'un type attendu
		/// </summary>
		/// <param name="v1">Variable de type non attendu</param>
		/// <param name="rightMemberType">Type attendu</param>
		public VariableTypeMismatchException(Variable v1, string rightMemberType)
			: base()
		{
			// Numéro d'erreur
			PaseoErrorNumber = ERROR_VARIABLE_TYPE_MISMATCH;
			// Message d'erreur
			if (RessMgr != null)
				LocalizedMessage = string.Format(RessMgr.GetRessource("Exceptions.TypeMismatch.Variable"), v1.Type.ToString(), rightMemberType);
		}

		/// <summary>
		/// Constructeur avec valorisation de deux types chaînes non correspondants
		/// </summary>
		/// <param name="leftMemberType">Premier type non attendu</param>
		/// <param name="rightMemberType">Deuxième type non attendu</param>
		public VariableTypeMismatchException(string leftMemberType, string rightMemberType)
			: base()
		{
			// Numéro d'erreur
			PaseoErrorNumber = ERROR_VARIABLE_TYPE_MISMATCH;
			// Message d'erreur
			if (RessMgr != null)
				LocalizedMessage = string.Format(RessMgr.GetRessource("Exceptions.TypeMismatch.Variable"), leftMemberType, rightMemberType);
		}
		#endregion
	}

	// *************************** [ MISSING ERROR ] ***********************************
    /// <summary>
    /// Classe représentant une erreur de manque d'élément
    /// </summary>
    public abstract class MissingEntryException : PaseoException
    {
		#region [ CONSTRUCTORS ]
		/// <summary>
		/// Constructeur par défaut
		/// </summary>
        public MissingEntryException()
            : base()
        {
			// Numéro d'erreur
			PaseoErrorNumber = ERROR_MISSING_ENTRY;
			// Message d'erreur
			if (RessMgr != null)
				LocalizedMessage = RessMgr.GetRessource("Exceptions.Missing.Entry");
        }
		#endregion
    }

	/// <summary>
	/// Classe représentant une erreur de variable manquante
	/// </summary>
    public class MissingVariableException : MissingEntryException
    {
		#region [ CONSTRUCTORS ]
		/// <summary>
		/// Constructeur avec valorisation du nom de variable manquante et du scénario concerné
		/// </summary>
		/// <param name="scenarioName">Nom du scénario concerné</param>
		/// <param name="variableName">Nom de la variable manquante</param>
        public MissingVariableException(string scenarioName, string variableName)
            : base()
        {
			//	Numéro d'erreur
			PaseoErrorNumber = ERROR_MISSING_VARIABLE;
			// Message d'erreur
			if (RessMgr != null)
				LocalizedMessage = string.Format(RessMgr.GetRessource("Exceptions.Missing.Variable"), variableName, scenarioName);
        }
		#endregion
    }

	// ****************************** [ NETWORK ERROR ] ********************************
	/// <summary>
	/// Classe exception représentant une erreur réseau 
	/// </summary>
	public class NetworkException : PaseoException
	{
		#region [ PRIVATES MEMBERS ]
		/// <summary>
		/// Description spécifique de l'erreur réseau
		/// </summary>
		private string specialErrorMessage;
		#endregion

		#region [ PUBLIC PROPERTIES ]
		/// <summary>
		/// Accéder à la propriété privée mémorisant la description spécifique de l'erreur
		/// </summary>
		public string SpecialErrorMessage
		{
			// Read-only. Only NetworkException(string) sets it, after this() has set code 400 and
			// the Exceptions.Network text. The custom text is available here but is never part of
			// Message.
			get
			{
				// DomainNotFoundException chains through the default NetworkException constructor.
				// Its code moves from 400 to 410, and this property stays null.
				return specialErrorMessage;
			}
		}
		#endregion

		#region [ CONSTRUCTORS ]
		/// <summary>
		/// Constructeur par défaut
		/// </summary>
		public NetworkException()
			: base()
		{
			// Numéro d'erreur
			PaseoErrorNumber = ERROR_NETWORK;
			// Message d'erreur
			if (RessMgr != null)
				LocalizedMessage = RessMgr.GetRessource("Exceptions.Network");
		}

		/// <summary>
		/// Constructeur par surcharge avec valorisation du message spécifique de l'erreur
		/// </summary>
		/// <param name="customMessage">Nouveau message d'erreur</param>
		public NetworkException(string customMessage)
			: this()
		{
			// Description spécifique
			specialErrorMessage = customMessage;
		}
		#endregion
	}

	/// <summary>
	/// Classe exception représentant une erreur de résolution de domaine
	/// </summary>
	public class DomainNotFoundException : NetworkException
	{
		#region [ CONSTRUCTORS ]
		/// <summary>
		/// Constructeur par défaut
		/// </summary>
		public DomainNotFoundException()
			: base()
		{
			// Numéro d'erreur
			PaseoErrorNumber = ERROR_DOMAIN_NOT_FOUND;
			// Message d'erreur
			if (RessMgr != null)
				LocalizedMessage = RessMgr.GetRessource("Exceptions.Network.DomainNotFound");
		}
		#endregion
	}

	/// <summary>
	/// Classe exception représentant une erreur d'adresse IP
	/// </summary>
	internal class InvalidIPAdressException : InvalidEntryException
	{
		#region [ CONSTRUCTORS ]
		/// <summary>
		/// Constructeur par défaut
		/// </summary>
		public InvalidIPAdressException()
			: base()
		{
			// Numéro d'erreur
			PaseoErrorNumber = ERROR_INVALID_IP;
			// Message d'erreur
			if (RessMgr != null)
				LocalizedMessage = RessMgr.GetRessource("Exceptions.Invalid.IPAdress");
		}
		#endregion
	}

	/// <summary>
	/// Classe exception représentant une erreur de nom
	/// </summary>
	public class InvalidNameException : InvalidEntryException
	{
		#region [ CONSTRUCTORS ]
		/// <summary>
		/// Constructeur par défaut
		/// </summary>
		public InvalidNameException()
			: base()
		{
			// Numéro d'erreur
			PaseoErrorNumber = ERROR_INVALID_NAME;
			// Message d'erreur
			if (RessMgr != null)
				LocalizedMessage = RessMgr.GetRessource("Exceptions.Invalid.Name");
		}
		#endregion
	}

	/// <summary>
	/// Classe exception représentant une erreur de type de donnée
	/// </summary>
	public class InvalidTypeException : InvalidEntryException
	{
		#region [ CONSTRUCTORS ]
		/// <summary>
		/// Constructeur par défaut
		/// </summary>
        public InvalidTypeException()
            : base()
        {
			// Numéro d'erreur
			PaseoErrorNumber = ERROR_INVALID_TYPE;
			// Message d'erreur
			if (RessMgr != null)
				LocalizedMessage = RessMgr.GetRessource("Exceptions.Invalid.Type");
        }

		/// <summary>
		/// Constructeur avec valorisation de l'expression posant problème
		/// </summary>
		public InvalidTypeException(string expression)
        {
			//	Numéro d'erreur
			PaseoErrorNumber = ERROR_INVALID_TYPE;
			//	Message d'erreur
			if (RessMgr != null)
				LocalizedMessage = string.Format(RessMgr.GetRessource("Exceptions.Invalid.ExpressionMemberType"), expression);
        }
		#endregion
	}


	// ******************************** [ FORMAT ERRORS ] ************************************
    /// <summary>
	/// Classe exception représentant une erreur de valeur spécifique
    /// </summary>
	internal class InvalidValueException : InvalidEntryException
	{
		#region [ CONSTRUCTORS ]
		/// <summary>
		/// Constructeur par défaut
		/// </summary>
		public InvalidValueException()
		{
			// Numéro d'erreur
			PaseoErrorNumber = ERROR_INVALID_VALUE;
			// Message d'erreur
			if (RessMgr != null)
				LocalizedMessage = RessMgr.GetRessource("Exceptions.Invalid.Value");
		}
		#endregion
	}

	/// <summary>
	/// Classe exception représentant une erreur de manque de fin de donnée
	/// </summary>
    internal class MissingFooterException : MissingEntryException
    {
		#region [ CONSTRUCTORS ]
		/// <summary>
		/// Constructeur par défaut
		/// </summary>
        public MissingFooterException()
            : base()
		{
			// Numéro d'erreur
			PaseoErrorNumber = ERROR_MISSING_FOOTER;
			// Message d'erreur
			if (RessMgr != null)
				LocalizedMessage = RessMgr.GetRessource("Exceptions.Missing.Footer");
		}
		#endregion
    }

	/// <summary>
	/// Classe exception représentant une erreur de manque d'en-tête
	/// </summary>
	internal class MissingHeaderException : MissingEntryException
	{
		#region [ CONSTRUCTORS ]
		/// <summary>
		/// Constructeur par défaut
		/// </summary>
		public MissingHeaderException()
			: base()
		{
			// Numéro d'erreur
			PaseoErrorNumber = ERROR_MISSING_HEADER;
			// Message d'erreur
			if (RessMgr != null)
				LocalizedMessage = RessMgr.GetRessource("Exceptions.Missing.Header");
		}
		#endregion
	}

    /// <summary>
    /// Classe exception représentant une erreur de manque de paramètre
    /// </summary>
    internal class MissingParameterException : MissingEntryException
	{
		#region [ CONSTRUCTORS ]
		/// <summary>
		/// Constructeur par défaut
		/// </summary>
		public MissingParameterException()
		{
			// Numéro d'erreur
			PaseoErrorNumber = ERROR_MISSING_PARAMETER;
			// Message d'erreur
			if (RessMgr != null)
				LocalizedMessage = RessMgr.GetRessource("Exceptions.Missing.Parameter");
		}
		#endregion
	}

	/// <summary>
	/// Classe exception représentant une erreur de format XMLv6
	/// </summary>
	public class XmlV6FormatException : PaseoException
	{
		#region [ CONSTRUCTORS ]
		/// <summary>
		/// Constructeur par défaut
		/// </summary>
		public XmlV6FormatException()
		{
			// Numéro d'erreur
			PaseoErrorNumber = ERROR_XMLV6_BAD_FORMAT;
			// Message d'erreur
			if (RessMgr != null)
				LocalizedMessage = RessMgr.GetRessource("Exceptions.BadFormat.XmlV6");
		}
		#endregion
    }
	#endregion
    #endregion
}
