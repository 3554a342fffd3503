#!/bin/sh
# Builds libptyshim.so beside this script (needs gcc).
cd "$(dirname "$0")" && gcc -shared -fPIC -O2 -Wall -o libptyshim.so ptyshim.c -ldl
