/*
 * Declares an empty IssueMaterialDL class with no members or queries.
 */
namespace DataAccessLayer;

public class IssueMaterialDL { }
