 
namespace AC_MiddleTierPublic
{
} 
