/*
 * Stand-in for Windows' kernel32 GetPrivateProfileString, the only kernel32 call of the program.
 * Mono loads it as libkernel32.so for DllImport("kernel32"). Reads key in [section] of an INI
 * file, names compared without regard to case as Windows does.
 */
#include <ctype.h>
#include <stdio.h>
#include <string.h>
#include <strings.h>

static char *Trim(char *szText)
{
	char *pEnd;

	while (isspace((unsigned char)*szText))
		szText++;
	pEnd = szText + strlen(szText);
	while (pEnd > szText && isspace((unsigned char)pEnd[-1]))
		*--pEnd = '\0';
	return szText;
}

int GetPrivateProfileString(const char *szSection, const char *szKey, const char *szDefault, char *szResult, int nSize, const char *szFilePath)
{
	char szLine[4096];
	const char *szValue = szDefault != NULL ? szDefault : "";
	int bInSection = 0;
	int nCount;
	FILE *pFile = fopen(szFilePath, "r");

	if (pFile != NULL)
	{
		while (fgets(szLine, sizeof(szLine), pFile) != NULL)
		{
			char *szText = Trim(szLine);
			char *pSeparator;

			if (szText[0] == '[')
			{
				char *pClose = strchr(szText, ']');

				if (pClose != NULL)
					*pClose = '\0';
				bInSection = strcasecmp(Trim(szText + 1), szSection) == 0;
			}
			else if (bInSection && (pSeparator = strchr(szText, '=')) != NULL)
			{
				*pSeparator = '\0';
				if (strcasecmp(Trim(szText), szKey) == 0)
				{
					szValue = Trim(pSeparator + 1);
					break;
				}
			}
		}
	}
	nCount = 0;
	if (nSize > 0)
	{
		nCount = (int)strlen(szValue);
		if (nCount > nSize - 1)
			nCount = nSize - 1;
		memmove(szResult, szValue, nCount);
		szResult[nCount] = '\0';
	}
	if (pFile != NULL)
		fclose(pFile);
	return nCount;
}
