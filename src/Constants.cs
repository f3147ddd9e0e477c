using System;
using System.Linq;

namespace eCon.DataSource
{
    /// <summary>
    /// Contains the constants used in the different packages.
    /// </summary>
    public class Constants
    {
        #region --- Return values ---

        /// <summary>
        /// Return values from GetEnvironmentNames.
        /// </summary>
        public const string CONNECTION = "Connection";
        /// <summary>
        /// Return values from GetEnvironmentNames.
        /// </summary>
        public const string COMPANY = "Company";
        /// <summary>
        /// Return values from GetEnvironmentNames.
        /// </summary>
        public const string PARAMETER = "Parameter";
        /// <summary>
        /// Return for invalid environment.
        /// </summary>
        public const string ENVIRONMENT = "Environment";
        /// <summary>
        /// Return the last write time of the environment.
        /// </summary>
        public const string ENVIRONMENTS = "Environments";
        /// <summary>
        /// Return this if something bad happens.
        /// </summary>
        public const string ERROR = "Error";
        /// <summary>
        /// Return this if some data is not valid.
        /// </summary>
        public const string DATAERROR = "DataError";
        /// <summary>
        /// Return this if something good happens.
        /// </summary>
        public const string SUCCESS = "Success";
        /// <summary>
        /// Return this while the request is queued.
        /// </summary>
        public const string PENDING = "Pending";
        /// <summary>
        /// Return this while the service is processing a request.
        /// </summary>
        public const string RECEIVED = "Received";
        /// <summary>
        /// No documented use in this file; shared by name with clients.
        /// </summary>
        public const string SIGNALR = "signalr";
        public const string RESULT = "Result";
        /// <summary>
        /// Path of services as defined in start.eCon.config "ServicePath" setting. The eCon settings are exposed on this path.
        /// </summary>
        public const string ECONCOLLECTION = "EConCollection";
        /// <summary>
        /// Valid in for example GetValue as valueType.
        /// </summary>
        public const string FOLDER = "Folder";
        /// <summary>
        /// Valid in for example GetValue as valueType.
        /// </summary>
        public const string FILE = "File";
        /// <summary>
        /// Valid in for example GetValue as direction and responseValueType.
        /// </summary>
        public const string XML = "Xml";
        /// <summary>
        /// Valid in for example SetSetting as direction and responseValueType.
        /// </summary>
        public const string JSON = "Json";

        #endregion

        #region --- NAV Services ---

        /// <summary>
        /// This command gets the properties of the direcory and the properties of the subdirectories in the directory specified.
        /// </summary>
        public const string GETENVIRONMENT = "GetEnvironment";
        /// <summary>
        /// This command gets the properties of all the environments.
        /// </summary>
        public const string GETENVIRONMENTS = "GetEnvironments";
        /// <summary>
        /// This command sets the environment.
        /// </summary>
        public const string SETENVIRONMENT = "SetEnvironment";
        /// <summary>
        /// This command gets the last write time of the environments (the config file). 
        /// If they don't match the services should be cleared.
        /// </summary>
        public const string GETENVIRONMENTSLASTWRITETIME = "GetEnvironmentsLastWriteTime";
        /// <summary>
        /// This command gets a value from eCon.config.
        /// </summary>
        public const string GETVALUE = "GetValue";
        /// <summary>
        /// This command gets the directory structure xml from eCon.config.
        /// </summary>
        public const string GETSTRUCTURE = "GetStructure";
        /// <summary>
        /// This command gets a session ID from eCon.config.
        /// </summary>
        public const string GETSESSIONID = "econ_GetSessionID";
        /// <summary>
        /// This command gets the session user from eCon.config.
        /// </summary>
        public const string GETSESSIONUSER = "econ_GetSessionUser";
        /// <summary>
        /// This command sets a single key/value pair in the settings file.
        /// </summary>
        public const string SETSETTING = "SetSetting";
        /// <summary>
        /// This command sets a single key/value pair in the settings file.
        /// Parameter: Key
        /// </summary>
        public const string SETSETTING_KEY = "Key";
        /// <summary>
        /// This command sets a single key/value pair in the settings file.
        /// Parameter: Value
        /// </summary>
        public const string SETSETTING_VALUE = "Value";
        /// <summary>
        /// This command gets a single key/value pair from the settings file.
        /// </summary>
        public const string GETSETTING = "GetSetting";
        /// <summary>
        /// This command gets a single key/value pair from the settings file.
        /// Parameter: Key
        /// </summary>
        public const string GETSETTING_KEY = "Key";
        /// <summary>
        /// Used to specify separator for settings e.g. \ ;
        /// </summary>
        public const string SEPARATOR = "Separator";
        /// <summary>
        /// Used to specify which fields should be included when data is selected.
        /// </summary>
        public const string SELECT = "Select";
        /// <summary>
        /// This command executes a query.
        /// </summary>
        public const string COMMAND = "Command";
        /// <summary>
        /// This command executes a query.
        /// </summary>
        public const string QUERY = "Query";
        /// <summary>
        /// This command executes a script.
        /// </summary>
        public const string SCRIPT = "Script";
        /// <summary>
        /// This command executes a stored procedure.
        /// </summary>
        public const string PROCEDURE = "Procedure";
        /// <summary>
        /// This optional command specifies the type of query, default  query. This may be used by the client to parse the json
        /// returned. 
        /// Valid parameters: OData, General, Raw, Failed and user defined. NB Raw ignores Json/Xml response type.
        /// </summary>
        public const string QUERYTYPE = "QueryType";
        /// <summary>
        /// Response value type: Text.
        /// </summary>
        public const string RESPONSEVALUETYPE = "ResponseValueType";
        /// <summary>
        /// Response value type: Text.
        /// </summary>
        public const string TEXT = "Text";

        #endregion

        #region --- eCon settings ---

        /// <summary>
        /// No documented use in this file; shared by name with clients.
        /// </summary>
        public const string STRINGS = "strings";
        public const string STRING = "string";
        /// <summary>
        /// Expected location when debugging on desktop. Not required by desktop services.  Required by ASMX services.
        /// Accessed from the host by localhost/eCon_XXXX? parameterquery
        /// </summary>
        public const string XAPFILE = "ClientBin/eConSL.xap";
        /// <summary>
        /// /// Not used but can be used to specify the application used by other clients. Must be a 'MainPage' class
        /// </summary>
        public const string PERFORMANCEXAPFILE = "ClientBin/PerformanceTest.App.xap";
        /// <summary>
        /// When the service is called the extension from the setting is searched for first.
        /// </summary>
        public const string WCFSERVICEEXTENSION = ".svc";
        /// <summary>
        /// If not found the other option is tested, e.g. if setting is eCon.svc then eCon.asmx is tested if not found.
        /// </summary>
        public const string CLASSICSERVICEEXTENSION = ".asmx";

        #endregion

        #region --- Settings ---
        /// <summary>
        /// File option: Service method to use. 
        /// Valid parameters: NativeService(default for .svc), Port(default for .asmx), AX, NAV
        /// </summary>
        public const string NATIVESERVICE = "NativeService";
        /// <summary>
        /// File option: Service method to use. 
        /// Valid parameters: NativeService(default for .svc), Port(default for .asmx), AX, NAV
        /// </summary>
        public const string AX = "AX";
        /// <summary>
        /// File option: Service method to use. 
        /// Valid parameters: NativeService(default for .svc), Port(default for .asmx), AX, NAV
        /// </summary>
        public const string NAV = "NAV";
        /// <summary>
        /// File option: Service method to use. 
        /// Valid parameters: NativeService(default for .svc), NAV(ECon_MessageService), AX(EConServices)
        /// </summary>
        public const string NAVMETHOD = "ECon_MessageService";
        /// <summary>
        /// File option: Service method to use. 
        /// Valid parameters: NativeService(default for .svc), NAV(ECon_MessageService), AX(EConServices)
        /// </summary>
        public const string AXMETHOD = "EConServices";
        /// <summary>
        /// File option: The document(s) to upload. The document(s) are placed in the destination folder 
        /// location with the extension added.
        /// Parameter 1: Folder, 2: Filter, 3: Document list
        /// </summary>
        public const string DOCUMENT = "Document";
        /// <summary>
        /// File option: Specify if the engine should be unloaded when the web server application is closed. 
        /// </summary>
        public const string UNLOADENGINE = "UnloadEngine";

        #region --- Exist ---

        /// <summary>
        /// File option: Checks if the directory/file exists. 
        /// Parameter 1: Directory/file location relative to the environment directory
        /// </summary>
        public const string EXISTS = "Exists";
        /// <summary>
        /// File option: Checks if the directory/file exists. A timeout could be specified.
        /// Parameter 2: The file name pattern
        /// </summary>
        public const string EXISTS_FILE = "File";
        /// <summary>
        /// File option: Checks if the directory/file exists. A timeout could be specified.
        /// Parameter 3: Optural parameter.  The timeout in seconds. The default timeout is 0 seconds
        /// </summary>
        public const string EXISTS_TIMEOUT = "Timeout";

        #endregion

        #region --- ExistsElement ---

        /// <summary>
        /// File option: Checks if a specified element exists in the NF database. 
        /// </summary>
        public const string EXISTSELEMENT = "ExistsElement";
        /// <summary>
        /// File option: Checks if a specified element exists in the NF database. 
        /// Parameter 1: Document type - View or Table
        /// </summary>
        public const string EXISTSELEMENT_DOCUMENTTYPE = "DocumentType";
        /// <summary>
        /// File option: Checks if a specified element exists in the NF database. 
        /// Parameter 2: The name of the element.
        /// </summary>
        public const string EXISTSELEMENT_NAME = "Name";
        /// <summary>
        /// File option: Checks if a specified element exists in the NF database. 
        /// Parameter 3: Optional parameter - Specific version to be checked. By default, this service
        /// checks existence of any version of the specified element.
        /// </summary>
        public const string EXISTSELEMENT_VERSION = "Version";
        /// <summary>
        /// File option: Checks if a specified element exists in the NF database. 
        /// Parameter 4: The name of the Configuration Replication.
        /// Required for Business Central.
        /// </summary>
        public const string EXISTSELEMENT_REPLICATION = "Replication";

        #endregion

        #region --- GetFirstFreeNumber ---

        /// <summary>
        /// File option: Returns the first number in the specified series that has
        /// not been used yet.
        /// </summary>
        public const string GETFIRSTFREENUMBER = "GetFirstFreeNumber";
        /// <summary>
        /// File option: Returns the first number in the specified series that has
        /// not been used yet.
        /// Parameter 1: Code of the series to query. 
        /// </summary>
        public const string GETFIRSTFREENUMBER_SERIES = "Series";
        /// <summary>
        /// File option: Returns the first number in the specified series that has
        /// not been used yet.
        /// Parameter 2: Optional parameter - Account code to filter the query. 
        /// </summary>
        public const string GETFIRSTFREENUMBER_CONTEXT = "Context";

        #endregion

        #region --- LABEL ---

        /// <summary>
        /// File option: Returns the specified label in the specified language.
        /// Note: This file option can be called anonymously, so user credentials
        /// are not required.
        /// </summary>
        public const string GETLABEL = "GetLabel";
        /// <summary>
        /// File option: Returns the specified label in the specified language.
        /// Parameter 1: The label property name
        /// </summary>
        public const string GETLABEL_NAME = "Name";
        /// <summary>
        /// File option: Returns the specified label in the specified language.
        /// Parameter 2: Transaction header/line value (in JSON format) of the
        /// active transaction.
        /// </summary>
        public const string GETLABEL_ENTITY = "Entity";
        /// <summary>
        /// File option: Returns the specified label in the specified language.
        /// Parameter 3: Used to specify the context for the label (the path of the 
        /// active field property). Working with Label_List, context must be 
        /// specified. 
        /// Used only with Label_List, specifies field property of the active
        /// transaction used to find the correct resource key.
        /// </summary>
        public const string GETLABEL_CONTEXT = "Context";
        /// <summary>
        /// File option: Returns the specified label in the specified language.
        /// Parameter 4: Language to look up the label value
        /// </summary>
        public const string GETLABEL_LANGUAGE = "Language";

        #endregion

        #region --- GetActiveModelVersion ---
        /// <summary>
        /// File option: Get active model version for specific model name.
        /// </summary>
        public const string GETACTIVEMODELVERSION = "GetActiveModelVersion";
        /// <summary>
        /// File option: Get active model version for specific model name.
        /// Parameter 1: Model Name
        /// </summary>
        public const string GETACTIVEMODELVERSION_NAME = "Name";
        #endregion
        #region --- GetMatrixSet ---

        /// <summary>
        /// File option: Returns the set of results (matrix cells) that match the specified 
        /// conditions for the specified matrix, direction and return field. The results are
        /// returned in a textual format. The delimiter used to separate the results is '~'.
        /// </summary>
        public const string GETMATRIXSET = "GetMatrixSet";
        /// <summary>
        /// File option: Returns the set of results (matrix cells) that match the specified 
        /// conditions for the specified matrix, direction and return field.
        /// Parameter 1: The value of the matrix dimension used to determine the direction to get the results
        /// The available values are: LookUp and Select.
        /// </summary>
        public const string GETMATRIXSET_DIRECTION = "Direction";

        /// <summary>
        /// File option: Returns the set of results (matrix cells) that match the specified 
        /// conditions for the specified matrix, direction and return field.
        /// Parameter 2: The matrix name to query to 
        /// </summary>
        public const string GETMATRIXSET_MATRIX = "Matrix";
        /// <summary>
        /// File option: Returns the set of results (matrix cells) that match the specified 
        /// conditions for the specified matrix, direction and return field.
        /// Parameter 3: The value corresponding to the matrix dimension the user wishes to get
        /// the results of (Return Field). If the Direction is Lookup, this option must be specified. 
        /// </summary>
        public const string GETMATRIXSET_RETURNLABEL = "ReturnLabel";
        /// <summary>
        /// File option: Returns the set of results (matrix cells) that match the specified 
        /// conditions for the specified matrix, direction and return field.
        /// Parameter 4: The value of the matrix dimension used to filter the results (Select Field)
        /// </summary>
        public const string GETMATRIXSET_SELECTLABEL = "SelectLabel";
        /// <summary>
        /// File option: Returns the set of results (matrix cells) that match the specified 
        /// conditions for the specified matrix, direction and return field.
        /// Parameter 5: Optional parameter - The comparison operator to use when filtering the results
        /// The default value of this parameter is '='.
        /// </summary>
        public const string GETMATRIXSET_SELECTOPERATOR = "SelectOperator";
        /// <summary>
        /// File option: Returns the set of results (matrix cells) that match the specified 
        /// conditions for the specified matrix, direction and return field.
        /// Parameter 6: Optional parameter - The filter value
        /// </summary>
        public const string GETMATRIXSET_SELECTVALUE = "SelectValue";
        /// <summary>
        /// File option: Returns the set of results (matrix cells) that match the specified 
        /// conditions for the specified matrix, direction and return field.
        /// Parameter 7: Optional parameter - query only a specific cell
        /// </summary>
        public const string GETMATRIXSET_CELL = "Cell";

        #endregion

        #region --- GetMatrixCell ---

        /// <summary>
        /// File option: Returns the value of a cell in a matrix defined in 
        /// NF, where the output is a business value (e.g. Account Code).
        /// </summary>
        public const string GETMATRIXCELL = "GetMatrixCell";
        /// <summary>
        /// File option: Returns the value of a cell in a matrix defined in 
        /// NF, where the output is a business value (e.g. Account Code).
        /// Parameter 1: The matrix name to query
        /// </summary>
        public const string GETMATRIXCELL_MATRIX = "Matrix";
        /// <summary>
        /// File option: Returns the value of a cell in a matrix defined in 
        /// NF, where the output is a business value (e.g. Account Code).
        /// Parameter 2: The cell to query, CellLabel should be a concatenation of the keys,
        /// tilde sign separated in the order that they are defined in the matrix. For example:
        /// If R151003~R151005 then we are looking for attribute value "R151003~R151005" that is
        /// the key of the matrix consisting of two axes Main~Sub.
        /// </summary>
        public const string GETMATRIXCELL_CELLLABEL = "CellLabel";
        /// <summary>
        /// File option: Returns the value of a cell in a matrix defined in 
        /// NF, where the output is a business value (e.g. Account Code).
        /// Parameter 3: The matrix dimension to query. This solely specifies which
        /// dimension of the cell returned is being queried.
        /// </summary>
        public const string GETMATRIXCELL_DIMENSION = "Dimension";
        /// <summary>
        /// File option: Returns the value of a cell in a matrix defined in 
        /// NF, where the output is a business value (e.g. Account Code).
        /// Parameter 4: The relational operator to perform on the value.
        /// </summary>
        public const string GETMATRIXCELL_OPERATOR = "Operator";
        /// <summary>
        /// File option: Returns the value of a cell in a matrix defined in 
        /// NF, where the output is a business foreign key (e.g. A0001).
        /// Parameter 5: Optional parameter - The attribute value corresponding to the cell being queried
        /// </summary>
        public const string GETMATRIXCELL_VALUE = "Value";

        #endregion

        #region --- Add NF metadata via Metadata Designer---
        /// <summary>
        /// File option: Imports NF metadata from .csv files based on MetaDesigner
        /// Specification and Enum. The top-level directory can have a list of
        /// subdirectories (each represents a model). This service accepts
        /// parameters in the URL Get Request. 
        /// </summary>
        public const string METADATA_ADDMETADATA = "AddMetadata";

        #endregion

        #region --- Match NF metadata --- 
        /// <summary>
        /// File option: Checks if a match is found for the latest elements.
        /// This service accepts parameters in the URL Get Request. This service 
        /// returns the match size of the query (number of elements given). 
        /// Example n2:MatchKeySize()
        /// </summary>
        public const string MATCHKEYSIZE = "MatchKeySize";
        /// <summary>
        /// File option: Checks if a match is found for the latest elements.
        /// This service accepts parameters in the URL Get Request. 
        /// This operation take an element parameters. If the element is not available,
        /// nothing is returned. The element can be specified by using one of the below
        /// forms (separated by semi-colons) :
        /// (specified value in brackets [ ]) :
        /// 
        ///    Model[ModelName] Version[No]
        ///    
        /// Parameter 1: Model Name [modelName]
        /// </summary>
        public const string MATCHPROPERTIES = "MatchProperties";
        /// <summary>
        /// File option: Checks if a match is found for the latest elements.
        /// This service accepts parameters in the URL Get Request. 
        /// This operation take an element parameters. If the element is not available,
        /// nothing is returned. The element can be specified by using one of the below
        /// forms (separated by semi-colons) :
        /// (specified value in brackets [ ]) :
        /// 
        ///    Model[ModelName] Version[No]
        ///    
        /// Parameter 2: Version [No]
        /// </summary>
        public const string MATCHPROPERTIES_MODELNAME = "ModelName";
        /// <summary>
        /// File option: Checks if a match is found for the latest elements.
        /// This service accepts parameters in the URL Get Request. 
        /// This operation take an element parameters. If the element is not available,
        /// nothing is returned. The element can be specified by using one of the below
        /// forms (separated by semi-colons) :
        /// (specified value in brackets [ ]) :
        /// 
        ///    Model[ModelName] Version[No]
        ///    
        /// </summary>
        public const string MATCHPROPERTIES_MODELVERSION = "ModelVersion";
        /// <summary>
        /// File option: Checks the matching in NF 
        /// This service accepts parameters in the URL Get Request. 
        /// </summary>
        public const string MATCHEXISTS = "MatchExists";
        /// <summary>
        /// File option: Checks the matching in NF for the specific element name
        /// This service accepts parameters in the URL Get Request. 
        /// This operation take an element parameters. If the element is not available,
        /// nothing is returned. The element can be specified by using one of the below
        /// forms (specified value in brackets [ ]) :
        /// 
        ///    Model[ModelName] Version[No] Key[key] 
        ///    Model[ModelName] Version[No] Name[DataFieldName/TableName] 
        ///    Model[ModelName] Version[No] Key[key] Name[DataFieldName/TableName] 
        ///    Model[ModelName] Version[No] Name[DataFieldName/TableName] Version[ElementVersionNo]
        ///    
        /// Parameter 1: Model Name [modelName]
        /// </summary>
        public const string MATCHEXISTS_MODELNAME = "ModelName";
        /// <summary>
        /// File option: Checks the matching in NF for the specific element name
        /// This service accepts parameters in the URL Get Request. 
        /// This operation take an element parameters. If the element is not available,
        /// nothing is returned. The element can be specified by using one of the below
        /// forms (specified value in brackets [ ]) :
        /// 
        ///    Model[ModelName] Version[No] Key[key] 
        ///    Model[ModelName] Version[No] Name[DataFieldName/TableName] 
        ///    Model[ModelName] Version[No] Key[key] Name[DataFieldName/TableName] 
        ///    Model[ModelName] Version[No] Name[DataFieldName/TableName] Version[ElementVersionNo]
        ///    
        /// Parameter 2: Version [No]
        /// </summary>
        public const string MATCHEXISTS_MODELVERSION = "ModelVersion";
        /// <summary>
        /// File option: Checks the matching in NF for the specific element name
        /// This service accepts parameters in the URL Get Request. 
        /// This operation take an element parameters. If the element is not available,
        /// nothing is returned. The element can be specified by using one of the below
        /// forms (specified value in brackets [ ]) :
        /// 
        ///    Model[ModelName] Version[No] Key[key] 
        ///    Model[ModelName] Version[No] Name[DataFieldName/TableName] 
        ///    Model[ModelName] Version[No] Key[key] Name[DataFieldName/TableName] 
        ///    Model[ModelName] Version[No] Name[DataFieldName/TableName] Version[ElementVersionNo]
        /// 
        /// Parameter 3: Key [key]
        /// </summary>
        public const string MATCHEXISTS_KEY = "Key";
        /// <summary>
        /// File option: Checks the matching in NF for the specific element name
        /// This service accepts parameters in the URL Get Request. 
        /// This operation take an element parameters. If the element is not available,
        /// nothing is returned. The element can be specified by using one of the below
        /// forms (specified value in brackets [ ]) :
        /// 
        ///    Model[ModelName] Version[No] Key[key] 
        ///    Model[ModelName] Version[No] Name[DataFieldName/TableName] 
        ///    Model[ModelName] Version[No] Key[key] Name[DataFieldName/TableName] 
        ///    Model[ModelName] Version[No] Name[DataFieldName/TableName] Version[ElementVersionNo]
        ///    
        /// Parameter 4: Name [DataFieldName/TableName]
        /// </summary>
        public const string MATCHEXISTS_NAME = "Name";
        /// <summary>
        /// File option: Checks the matching in NF for the specific element name 
        /// Elements type(or tier0) are
        ///     Transformation Settings(0)
        ///     Data Fields(2)
        ///     Tables(3)
        ///     Relations(4)
        ///     Xml Schemas(5)
        /// This service accepts parameters in the URL Get Request. 
        /// This operation take an element parameters. If the element is not available,
        /// nothing is returned. The element can be specified by using one of the below
        /// forms (specified value in brackets [ ]) :
        /// 
        ///    Model[ModelName] Version[No] Key[key] 
        ///    Model[ModelName] Version[No] Name[DataFieldName/TableName] 
        ///    Model[ModelName] Version[No] Key[key] Name[DataFieldName/TableName] 
        ///    Model[ModelName] Version[No] Name[DataFieldName/TableName] Version[ElementVersionNo]
        ///    
        /// Parameter 5: Version [No]
        /// </summary>
        public const string MATCHEXISTS_VERSION = "Version";

        #endregion

        #endregion

        public const string CHECKEXECUTION = "execution";

        #region --- Settings key separator ---

        /// <summary>
        /// Specifies how sub settings are handled in the JavaScript eCon object.
        /// </summary>
        public const string SETTINGSEPARATOR = ".";

        #endregion

        #region --- upload ---

        /// <summary>
        /// File option: The document(s) to upload. The document(s) are placed in the destination folder 
        /// location with the extension added.
        /// Parameter 1: URL or file with file name and extension.
        /// </summary>
        public const string UPLOAD = "Upload";
        /// <summary>
        /// File option: The document(s) to upload.
        /// Parameter 2: Where to place the file - file path + name or business function + setId + property set.
        /// </summary>
        public const string UPLOAD_FILE = "File";
        /// <summary>
        /// File option: The document(s) to upload.
        /// Parameter 3: The content of the file. If the content is defined the file is created directly, i.e. no download operation is performed.
        /// </summary>
        public const string UPLOAD_CONTENT = "Content";

        #endregion

        #region --- Print ---

        /// <summary>
        /// File option: The reports to print. The reports are placed in the destination folder 
        /// location with the extension added.
        /// </summary>
        public const string PRINT = "Print";
        /// <summary>
        /// File option: The reports to print.
        /// Parameter 1: Report name and record filter.
        /// </summary>
        public const string PRINT_REPORT = "Report";
        /// <summary>
        /// File option: The reports to print.
        /// Parameter 2: File full path or part of destination setting + file name.
        /// </summary>
        public const string PRINT_FILE = "File";
        /// <summary>
        /// File option: The reports to print.
        /// Parameter 3: Optional Modifier - Base64 encoded data in PDF format.  If this modifier is found
        /// the file information and the configured report output will not be checked and the data returned
        /// will be written to the file.
        /// </summary>
        public const string PRINT_CONTENT = "Content";

        #endregion

        #region --- Authenticate ---

        /// <summary>
        /// File option: Allow the user to authenticate with a user name and password (process only).
        /// </summary>
        public const string AUTHENTICATE = "Authenticate";
        /// <summary>
        /// File option: Allow the user to authenticate with a user name and password (process only).
        /// Parameter 1: User name
        /// </summary>
        public const string AUTHENTICATE_USER = "User";
        /// <summary>
        /// File option: Allow the user to authenticate with a user name and password (process only).
        /// Parameter 2: Password
        /// </summary>
        public const string AUTHENTICATE_PASSWORD = "Password";
        /// <summary>
        /// File option: Allow the user to authenticate with a user name and password (process only).
        /// Parameter 3: Role
        /// </summary>
        public const string AUTHENTICATE_ROLE = "Role";

        #endregion

        #region --- Help ---

        /// <summary>
        /// File option: Display a short help text that is by the user better understand the service. 
        /// </summary>
        public const string HELP = "Help";

        #endregion

        #region --- DefaultIndex ---

        /// <summary>
        /// File option: Specifies that this service is the default service for the root folder. If many default services are specified, 
        /// only the first one is displayed.
        /// </summary>
        public const string DEFAULTINDEX = "DefaultIndex";

        #endregion

        #region --- Ping ---

        /// <summary>
        /// File option: Check that connection a connection with the eCon service can be established. If not further diagnostics 
        /// can be performed by using an option in start.eCon.config.
        /// </summary>
        public const string PING = "Ping";

        #endregion

        #region --- Post ---

        /// <summary>
        /// File option: Not implemented yet. Mark the service as a POST service. The body of the POST is then automatically
        /// included if it is not delivered in the URL query.
        /// </summary>
        public const string POST = "Post";

        #endregion

        #region --- xml serializable drag and drop variables ---
        
        /// <summary>
        /// Separator between matrix keys, as in the CellLabel example "R151003~R151005".
        /// </summary>
        public const string MATRIXSEP = "~";

        #endregion

        #region --- Metadata ---

        /// <summary>
        /// Metadata command names; the values are sent on the wire, so renaming the value breaks
        /// existing clients.
        /// </summary>
        public const string METADATA_LIST = "MDList";
        public const string METADATA_LOAD = "MDLoad";
        public const string METADATA_ADD = "MDAdd";
        public const string METADATA_REMOVE = "MDRemove";
        public const string METADATA_SAVE = "MDSave";
        public const string METADATA_DELETE = "MDDelete";
        public const string METADATA_NEWID = "MDNewId";
        public const string METADATA_GETID = "MDGetId";
        public const string METADATA_GENERATEMODEL = "MDGenerateModel";

        public const string METADATA_GETREFERENCETABLEANDFIELDS = "MDGetReferenceTableAndFields";

        // Common
        public const string METADATA_MODEL = "Model";
        public const string METADATA_VERSION = "Version";
        public const string METADATA_DATATYPE = "MDType";
        public const string METADATA_GROUP = "MDGROUP"; // Used with MDList to filter tables for labels, fields from a specific table, etc.
        // Type
        public const string METADATA_ENTITY = "MDEntity";
        // Element
        public const string METADATA_TABLE = "MDTable";
        // Datafield
        public const string METADATA_DOMAIN = "MDDomain";
        public const string METADATA_OPTION = "MDOption";
        public const string METADATA_MATRIX = "MDMatrix";
        public const string METADATA_MATRIXCELLVARIABLE = "MDMatrixCellVariable";
        public const string METADATA_MATRIXDIMENSION = "MDMatrixDimension";
        public const string METADATA_DIMENSIONOPTION = "MDDimensionOption";
        // Relation
        public const string METADATA_RELATION = "MDRelation";
        // NoSeries
        public const string METADATA_NOSERIES = "MDNoSeries";
        //
        public const string METADATA_ID = "Id";
        public const string METADATA_PARENTID = "ParentId";
        public const string METADATA_CHILDID = "ChildId";
        public const string METADATA_NAME = "Name";
        public const string METADATA_PARENTNAME = "ParentName";
        public const string METADATA_CHILDNAME = "ChildName";
        // Load Relations
        public const string METADATA_FILTER = "Filter";  // Used in NAV only - filtering Relations to be loaded
        // NoSeries
        public const string METADATA_PREFIX = "Prefix";
        //
        public const string METADATA_CONTEXT = "Context";
        //
        public const string METADATA_RELATEDTABLE = "RelatedTable";
        public const string METADATA_RELATEDFIELD = "RelatedField";

        #endregion

        #region --- Constants for eCon parameters, ExecuteLocal ---
        /// <summary>
        /// User values override - impersonate user for physical files ConfigDataDirectory & EnvironmentDirectory
        /// </summary>
        public const string IMPERSONATE = "impersonate";

        #endregion

        #region --- Offline Portal ---
        /// <summary>
        /// Offline portal command and parameter names; the string values, not the field names, are
        /// what clients and services compare.
        /// </summary>
        public const string OFFLINEPORTAL_ACTIVATEDEPLOYMENTPACKAGE = "OCActivateDeploymentPackage";
        public const string OFFLINEPORTAL_CREATEDEPLOYMENTPACKAGE = "OCCreateDeploymentPackage";
        public const string OFFLINEPORTAL_DELETEDEPLOYMENTPACKAGE = "OCDeleteDeploymentPackage";
        public const string OFFLINEPORTAL_EXISTSDEPLOYMENTPACKAGE = "OCExistsDeploymentPackage";
        public const string OFFLINEPORTAL_LISTDEPLOYMENTPACKAGES = "OCListDeploymentPackages";
        public const string OFFLINEPORTAL_EXISTINGCONFIGFILES = "OCExistsPortalConfigFiles";
        public const string OFFLINEPORTAL_GENERATECONFIGFILE = "OCGeneratePortalConfigFile";
        public const string OFFLINEPORTAL_UPLOADLICENSE = "OCUploadPortalLicense";
        public const string OFFLINEPORTAL_GETPORTALENVIRONMENT = "OCGetPortalEnvironment";
        public const string OFFLINEPORTAL_SETPORTALENVIRONMENT = "OCSetPortalEnvironment";

        public const string OFFLINEPORTAL_GETPUBLICATIONS = "OCGetPublications";
        public const string OFFLINEPORTAL_GETPUBLICATION = "OCGetPublication";
        public const string OFFLINEPORTAL_SAVEPUBLICATION = "OCSavePublication";
        public const string OFFLINEPORTAL_DELETEPUBLICATION = "OCDeletePublication";
        public const string OFFLINEPORTAL_ADDPUBLICATIONTABLE = "OCAddPublicationTable";
        public const string OFFLINEPORTAL_DELETEPUBLICATIONTABLE = "OCDeletePublicationTable";
        public const string OFFLINEPORTAL_ADDPUBLICATIONVIEW = "OCAddPublicationView";
        public const string OFFLINEPORTAL_DELETEPUBLICATIONVIEW = "OCDeletePublicationView";
        public const string OFFLINEPORTAL_SAVEPUBLICATIONCOLUMN = "OCSavePublicationColumn";
        public const string OFFLINEPORTAL_GENERATEPUBLICATIONFILES = "OCGeneratePublicationFiles";

        public const string OFFLINEPORTAL_GETROLES = "OCGetRoles";
        public const string OFFLINEPORTAL_GETTABLES = "OCGetTables";
        public const string OFFLINEPORTAL_GETVIEWS = "OCGetViews";
        public const string OFFLINEPORTAL_GETCOLUMNINFO = "OCGetColumnInfo";
        public const string OFFLINEPORTAL_GETEXAMPLEDATA = "OCGetExampleData";
        public const string OFFLINEPORTAL_GETVIEWEXAMPLEDATA = "OCGetViewExampleData";

        public const string OFFLINEPORTAL_LIST = "OCList";
        public const string OFFLINEPORTAL_LISTUSER = "OCListUser";
        public const string OFFLINEPORTAL_LOAD = "OCLoad";
        public const string OFFLINEPORTAL_LOADUSER = "OCLoadUser";
        public const string OFFLINEPORTAL_SAVE = "OCSave";

        public const string OFFLINEPORTAL_PUBLICATION = "OCPublication";
        public const string OFFLINEPORTAL_PUBLICATIONISINCREMENTAL = "OCPublicationIsIncremental";
        public const string OFFLINEPORTAL_PUBLICATIONSALT = "OCPublicationSalt";
        public const string OFFLINEPORTAL_PUBLICATIONSQLCONNECTIONSTRING = "OCPublicationSqlConnectionString";
        public const string OFFLINEPORTAL_PUBLICATIONS = "OCPublications";
        public const string OFFLINEPORTAL_PUBLICATIONID = "OCPublicationId";
        public const string OFFLINEPORTAL_PUBLICATIONNAME = "OCPublicationName";
        public const string OFFLINEPORTAL_REPLICATIONNAME = "OCReplicationName";

        public const string OFFLINEPORTAL_TABLE = "OCTable";
        public const string OFFLINEPORTAL_TABLEID = "OCTableId";
        public const string OFFLINEPORTAL_TABLENAME = "OCTableName";
        public const string OFFLINEPORTAL_TABLESCHEMA = "OCTableSchema";

        public const string OFFLINEPORTAL_ROLEIDS = "OCRoleIds";
        public const string OFFLINEPORTAL_ROLES = "OCRoles";
        public const string OFFLINEPORTAL_TABLES = "OCTables";
        public const string OFFLINEPORTAL_VIEWS = "OCViews";
        public const string OFFLINEPORTAL_VIEW = "OCView";
        public const string OFFLINEPORTAL_VIEWID = "OCViewId";
        public const string OFFLINEPORTAL_VIEWNAME = "OCViewName";
        public const string OFFLINEPORTAL_VIEWSCHEMA = "OCViewSchema";
        public const string OFFLINEPORTAL_FILTERS = "OCFilters";
        public const string OFFLINEPORTAL_COLUMNS = "OCColumns";
        public const string OFFLINEPORTAL_COLUMNNAME = "OCColumnName";
        public const string OFFLINEPORTAL_COLUMNCOMPARISONMETHOD = "OCColumnComparisonMethod";
        public const string OFFLINEPORTAL_COLUMNFILTER = "OCColumnFilter";
        public const string OFFLINEPORTAL_DATA = "OCData";
        public const string OFFLINEPORTAL_SCHEMA = "OCSchema";

        public const string OFFLINEPORTAL_SERVICESTATUS = "OCServiceStatus";

        public const string OFFLINEPORTAL_MODIFIEDAFTER = "OCModifiedAfter";
        public const string OFFLINEPORTAL_ACTOR = "OCActor";

        #endregion

        #region --- REPOSITORY ---
        /// <summary>
        /// Repository command and parameter names; several parameter values are lower camel case
        /// and must match that casing exactly.
        /// </summary>
        public const string REPOSITORY_LIST = "RPList";
        public const string REPOSITORY_PROCESS = "RPProcess";
        public const string REPOSITORY_CONVERTPROCESSRESPONSE = "RPConvertProcessResponse";
        public const string REPOSITORY_DELETE = "RPDelete";
        public const string REPOSITORY_SAVE = "RPSave";
        public const string REPOSITORY_LOAD = "RPLoad";
        public const string REPOSITORY_COPY = "RPCopy";
        public const string REPOSITORY_RENAME = "RPRename";
        public const string REPOSITORY_SYNCHRONIZELANGUAGES = "RPSynchronizeLanguages";
        public const string REPOSITORY_ACTIVATEMATCHPROPERTIES = "RPActivateMatchProperties";
        public const string REPOSITORY_GETVALUES = "RPGetValues";
        public const string REPOSITORY_SETVALUES = "RPSetValues";

        public const string REPOSITORY_DATATYPE = "dataType";
        public const string REPOSITORY_FILTERTYPE = "filterType";
        public const string REPOSITORY_DOCUMENTFILTER = "Document";
        public const string REPOSITORY_TABLEFILTER = "Table";
        public const string REPOSITORY_ATTACHMENT = "Attachment";
        public const string REPOSITORY_LABEL = "Label";
        public const string REPOSITORY_CONTEXT = "Context";
        public const string REPOSITORY_LANGUAGE = "Language";

        public const string REPOSITORY_OVERWRITE = "overwrite";
        public const string REPOSITORY_PROPERTIES = "properties";
        public const string REPOSITORY_RECALCULATE = "reCalculate";
        public const string REPOSITORY_DELETECONFIGURATIONS = "deleteConfigurations";
        public const string REPOSITORY_FIELDS = "fields";
        public const string REPOSITORY_LATESTELEMENTVERSION = "latestElementVersion";
        public const string REPOSITORY_ELEMENTRELATION = "elementRelation";

        public const string REPOSITORY_ELEMENT1 = "element1";
        public const string REPOSITORY_ELEMENT2 = "element2";
        public const string REPOSITORY_RELATIONTYPES = "relationTypes";
        /// <summary>
        /// Prefix string, meant to be joined to another name rather than used alone.
        /// </summary>
        public const string REPOSITORY_CURRENT_PREFIX = "current.";
        public const string REPOSITORY_SETID = "setId";
        public const string REPOSITORY_NAME = "name";
        public const string REPOSITORY_CONTENT = "content";
        public const string REPOSITORY_FILENAME = "fileName";
        public const string REPOSITORY_TIMESTAMP = "timestamp";
        public const string REPOSITORY_LANGUAGES = "languages";
        public const string REPOSITORY_SHARE = "share";
        public const string REPOSITORY_ATTACHMENTS = "attachments";

        public const string REPOSITORY_GETROLES = "GetRoles";
        #endregion


        /// <summary>
        /// Lower-case text forms of boolean values.
        /// </summary>
        public const string True = "true";
        public const string False = "false";

        public const string UITHEMESSETTINGSFOLDER = "ui.themes";


        // Value types
        public const string StringType = "String";
        /// <summary>
        /// Value type names exposed to clients; the internal System.* names below are the matching
        /// .NET type names.
        /// </summary>
        public const string BooleanType = "Boolean";
        public const string DateTimeType = "DateTime";
        public const string IntegerType = "Integer";
        public const string DoubleType = "Double";
        public const string ObjectType = "Object";

        public const string FOUND = "Found";

        //Used internally
        internal const string LARGE = "Large";
        /// <summary>
        /// Full .NET type names, compared as text against a type's full name.
        /// </summary>
        internal const string DOTNET_GUIDTYPE = "System.Guid";
        internal const string DOTNET_TIMESPAN = "System.TimeSpan";
        internal const string DOTNET_BYTEARRAY = "System.Byte[]";
        internal const string LONG = "Long";
        internal const string DotNetStringType = "System.String";
        internal const string DotNetBooleanType = "System.Boolean";
        internal const string DotNetDateTimeType = "System.DateTime";
        internal const string DotNetIntegerType = "System.Int32";
        internal const string DotNetLongType = "System.Int64";
        internal const string DotNetDoubleType = "System.Double";
        internal const string DotNetDecimalType = "System.Decimal";
        internal const string DotNetObjectType = "System.Object";
    }
}
