/* Stand-in for Windows' wininet.dll: this machine counts as connected to the internet. */
int InternetGetConnectedState(int description, int reserved)
{
    return 1;
}
