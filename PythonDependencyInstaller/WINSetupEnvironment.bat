@echo off
python -m pip install -r "##FOLDERPATH##\requirements.txt"
