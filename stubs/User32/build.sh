#!/bin/sh
# Builds libuser32.so beside this script (needs gcc).
cd "$(dirname "$0")" && gcc -shared -fPIC -O2 -Wall -o libuser32.so user32.c
