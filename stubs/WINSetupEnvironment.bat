#!/bin/sh
# Stand-in for Windows' command processor running WINSetupEnvironment.bat: laid over the
# program's script on Linux, where the program starts the script file itself.
python3 -m pip install -r "##FOLDERPATH##/requirements.txt"
