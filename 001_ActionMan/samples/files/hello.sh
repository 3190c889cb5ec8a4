#!/bin/sh
echo "Soldevio Server started in $(pwd)" > started.txt
