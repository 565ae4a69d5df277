 
namespace ObneTec
{
} 
